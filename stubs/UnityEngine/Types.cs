// Plain stand-in of the Unity engine: the value types, components and static services that the game's
// scripts use. Nothing is drawn or heard; each keeps the state that the scripts and the host read.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		/// <summary>
		/// t is clamped to 0..1; t = 1 gives b exactly.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = System.Math.Clamp(t, 0, 1);
			return new Vector3(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>
	/// Kept as Euler angles in degrees; this stand-in does no rotation math.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(float x, float y, float z) => Euler(new Vector3(x, y, z));
		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		internal readonly System.Type type;

		public RequireComponent(System.Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Seconds; set by whoever makes the clip.
		/// </summary>
		public float length = 1;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class ParticleSystem : Component
	{
		public bool loop = true;
		public float time;
		public float startLifetime = 5;
		public float duration = 5;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name) => integers.GetValueOrDefault(name);
	}

	/// <summary>
	/// Plays nothing aloud: a clip that does not loop stops after its length of unpaused audio time.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		double startedAt;

		public bool isPlaying => playing && clip != null && (loop || Host.audioTime - startedAt < clip.length);

		public void Play()
		{
			playing = true;
			startedAt = Host.audioTime;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>
	/// A box around the object's position; the object's scale does not change it.
	/// </summary>
	public abstract class Collider2D : Behaviour
	{
		internal abstract Vector3 min { get; }
		internal abstract Vector3 max { get; }

		public bool OverlapPoint(Vector2 point) => enabled && point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;

		internal bool Overlaps(Collider2D other) => min.x <= other.max.x && other.min.x <= max.x && min.y <= other.max.y && other.min.y <= max.y;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;

		Vector3 middle => transform.position + new Vector3(center.x, center.y);
		internal override Vector3 min => middle - new Vector3(size.x / 2, size.y / 2);
		internal override Vector3 max => middle + new Vector3(size.x / 2, size.y / 2);
	}

	/// <summary>
	/// Screen and world coordinates are the same here.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => Host.step * timeScale;
	}

	/// <summary>
	/// Answers for the step in which the host pressed or released the pointer.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down, up;

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// This is the player, not the editor. Scenes are not written: a load only clears the old one.
	/// </summary>
	public static class Application
	{
		public static bool isEditor => false;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			Host.level = name;
		}

		public static void OpenURL(string url)
		{
			Host.openedURLs.Add(url);
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}
}
