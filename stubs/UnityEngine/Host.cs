// Plain stand-in of the Unity engine: the host's loop, which Unity's player runs around the scripts.
// Not part of Unity's API: the example and the tests build a scene's objects, then step it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Game seconds a step, before Time.timeScale: 50 steps a second.
		/// </summary>
		public const float step = 0.02f;
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();
		internal static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static double time, audioTime;
		internal static string level;
		static bool pressing, released;
		static Collider2D hover, pressed;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>
		/// Begins again from an empty world: every object is destroyed and all state is as at launch.
		/// </summary>
		public static void Reset()
		{
			foreach (var g in objects)
				foreach (var c in g.components.Append<Object>(g))
					c.destroyed = true;
			objects.Clear();
			destroys.Clear();
			invokes.Clear();
			touching.Clear();
			PlayerPrefs.ints.Clear();
			openedURLs.Clear();
			quit = pressing = released = false;
			hover = pressed = null;
			time = audioTime = 0;
			level = null;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.mousePosition = Vector3.zero;
		}

		public static void Press(Vector3 point)
		{
			Input.mousePosition = point;
			pressing = true;
		}

		public static void Move(Vector3 point)
		{
			Input.mousePosition = point;
		}

		public static void Release(Vector3 point)
		{
			Input.mousePosition = point;
			released = true;
		}

		public static void Run(float seconds)
		{
			for (var i = System.Math.Round(seconds / step); i > 0; i--)
				Step();
		}

		public static void Step()
		{
			Input.down = pressing;
			Input.up = released;
			pressing = released = false;
			// Unity's deltaTime is the length of the last frame; here every step lasts exactly
			// 0.02 s times timeScale, so any duration is a whole count of steps.
			time += Time.deltaTime;
			if (!AudioListener.pause)
				audioTime += step;
			// Unity calls Awake at once when an active object is created or an inactive one is
			// first shown; here it waits for the start of the next Step.
			foreach (var script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				script.Call("Awake");
			}
			foreach (var script in Scripts().Where(s => s.awoken && s.enabled && !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			Pointer();
			foreach (var script in Scripts().Where(s => s.started && s.enabled))
				script.Call("Update");
			Triggers();
			foreach (var (script, method, due) in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
			{
				invokes.Remove((script, method, due));
				if (script != null)
					script.Call(method);
			}
			while (destroys.Count > 0)
			{
				var doomed = destroys.ToList();
				destroys.Clear();
				doomed.ForEach(Kill);
			}
			if (level != null)
			{
				objects.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList().ForEach(Kill);
				Application.loadedLevelName = level;
				level = null;
			}
		}

		static List<MonoBehaviour> Scripts() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>
		/// The mouse messages go to the nearest enabled collider under the pointer (lowest z, then
		/// highest sorting order).
		/// </summary>
		static void Pointer()
		{
			var point = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			var hit = objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider2D>())
				.Where(c => c != null && c.OverlapPoint(point))
				.OrderBy(c => c.transform.position.z).ThenByDescending(c => c.renderer?.sortingOrder ?? 0).FirstOrDefault();
			if (hit != hover)
			{
				if (hover != null)
					hover.gameObject.Send("OnMouseExit");
				hit?.gameObject.Send("OnMouseEnter");
				hover = hit;
			}
			if (Input.down)
			{
				pressed = hit;
				pressed?.gameObject.Send("OnMouseDown");
			}
			else if (pressed != null && !Input.up)
				pressed.gameObject.Send("OnMouseDrag");
			if (Input.up && pressed != null)
			{
				pressed.gameObject.Send("OnMouseUp");
				if (hit == pressed)
					pressed.gameObject.Send("OnMouseUpAsButton");
				pressed = null;
			}
		}

		static void Triggers()
		{
			// Unity sends trigger messages only when a collider is a trigger and a Rigidbody2D is
			// involved; here any two enabled, overlapping colliders on different objects get
			// Enter, Stay and Exit, with neither check.
			var colliders = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (var i = 0; i < colliders.Count; i++)
				for (var j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var (a, b) in touching.Except(now))
				Tell(a, b, "OnTriggerExit2D");
			foreach (var (a, b) in now)
				Tell(a, b, touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			touching = now;
		}

		static void Tell(Collider2D a, Collider2D b, string message)
		{
			a.gameObject.Send(message, b);
			b.gameObject.Send(message, a);
		}

		/// <summary>
		/// OnDestroy goes to the scripts that woke; children go with their parent.
		/// </summary>
		static void Kill(Object doomed)
		{
			if (doomed.destroyed)
				return;
			if (doomed is GameObject g)
			{
				g.transform.children.ToList().ForEach(child => Kill(child.gameObject));
				foreach (var script in g.components.OfType<MonoBehaviour>().Where(s => s.awoken))
					script.Call("OnDestroy");
				g.components.ForEach(c => c.destroyed = true);
				g.transform.parent = null;
				objects.Remove(g);
			}
			else if (doomed is Component c)
			{
				if (c is MonoBehaviour script && script.awoken)
					script.Call("OnDestroy");
				c.gameObject.components.Remove(c);
			}
			doomed.destroyed = true;
		}
	}
}
