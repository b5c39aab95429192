// Plain stand-in of the Unity engine (Unity 4 scripting API), not Unity itself: no renderer, no real
// physics, no audio output. It keeps the state that the game's scripts set and read, with Unity's names
// and meaning, and Host (Host.cs) runs the engine's loop. Only what the scripts use is here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, keepOnLoad;

		/// <summary>
		/// Only a GameObject can be copied here. Unity also accepts a Component, copies its object
		/// and returns the copy's component, whereas this cast throws.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			var clone = Clone((GameObject)original, null, map);
			clone.name = original.name + "(Clone)";
			// As in Unity, a clone's references to the copied hierarchy point at the copies.
			foreach (var b in map.Values.OfType<MonoBehaviour>())
				foreach (var f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(b) is Object o && map.TryGetValue(o, out var copy))
						f.SetValue(b, copy);
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(original.name);
			clone.SetActive(original.activeSelf);
			map[original] = clone;
			map[original.transform] = clone.transform;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localRotation = original.transform.localRotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Skip(1))
			{
				// Unity copies a script's serialized fields, giving the copy its own arrays and
				// lists, and wakes an active copy at once. MemberwiseClone copies every field and
				// shares arrays and lists with the original, and the copy wakes at the next Step.
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour b)
					b.awoken = b.started = false;
				clone.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in original.transform.children)
				Clone(child.gameObject, clone.transform, map);
			return clone;
		}

		/// <summary>
		/// Takes effect at the end of the step, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Host.destroys.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			target.keepOnLoad = true;
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name, params System.Type[] components)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (var type in components)
				AddComponent(type);
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public Renderer renderer => GetComponent<Renderer>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Unity's SetActive sends OnEnable or OnDisable to the scripts; this only sets the flag.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(System.Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Send(methodName, value) && options == SendMessageOptions.RequireReceiver)
				System.Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each script of an active object.
		/// </summary>
		internal bool Send(string methodName, object value = null)
		{
			var found = false;
			if (activeInHierarchy)
				foreach (var script in components.OfType<MonoBehaviour>().ToList())
					found |= script.Call(methodName, value);
			return found;
		}

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Host.time + time));
		}

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		internal bool Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			var args = method.GetParameters().Length == 0 ? null : new[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}

	/// <summary>
	/// Positions and rotations of children add to their parent's; scale is not passed on.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion localRotation { get; set; }

		public Vector3 position
		{
			// Unlike Unity, the parent's rotation does not turn the child's offset: a child one
			// unit right of a parent turned 90 degrees in z stays one unit right.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : Quaternion.Euler(parent.rotation.eulerAngles + localRotation.eulerAngles);
			set => localRotation = parent == null ? value : Quaternion.Euler(value.eulerAngles - parent.rotation.eulerAngles);
		}

		/// <summary>
		/// Keeps the world position and rotation, as in Unity.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				var r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}
	}
}
