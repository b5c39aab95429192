// Small working replacement of the part of the HOTween tweening library that the game's scripts use,
// written for the engine stand-in: tweens run on its loop with Time.deltaTime, as HOTween's own
// updater object does in Unity.
using System.Collections.Generic;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum CallbackType
	{
		OnComplete
	}

	public class TweenParms
	{
		internal readonly List<(string property, Vector3 end)> props = new List<(string, Vector3)>();

		/// <summary>
		/// The end value is a Vector3; for a rotation, its Euler angles.
		/// </summary>
		public TweenParms Prop(string propName, object endValue)
		{
			props.Add((propName, (Vector3)endValue));
			return this;
		}
	}

	public class Tweener
	{
		readonly object target;
		readonly float duration;
		readonly List<PlugVector3> plugs = new List<PlugVector3>();
		float elapsed;
		System.Action onComplete;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			foreach (var (property, end) in parms.props)
				plugs.Add(new PlugVector3(target, property, end));
		}

		public void ApplyCallback(CallbackType callbackType, System.Action callback)
		{
			onComplete = callback;
		}

		/// <summary>
		/// Returns true once the tween is over: complete, or its target destroyed.
		/// </summary>
		internal bool Update(float deltaTime)
		{
			if (target is Object o && o == null)
				return true;
			elapsed += deltaTime;
			var t = elapsed >= duration - 1e-4f ? 1 : elapsed / duration;
			plugs.ForEach(plug => plug.Set(t));
			if (t < 1)
				return false;
			onComplete?.Invoke();
			return true;
		}
	}

	public static class HOTween
	{
		static Updater updater;

		/// <summary>
		/// Each property moves from its value now to its end value, which it reaches exactly at
		/// duration.
		/// </summary>
		public static Tweener To(object target, float duration, TweenParms parms)
		{
			if (updater == null)
			{
				var holder = new GameObject("HOTween", typeof(Updater));
				Object.DontDestroyOnLoad(holder);
				updater = holder.GetComponent<Updater>();
			}
			var tweener = new Tweener(target, duration, parms);
			updater.tweens.Add(tweener);
			return tweener;
		}

		class Updater : MonoBehaviour
		{
			internal readonly List<Tweener> tweens = new List<Tweener>();

			void Update()
			{
				foreach (var tweener in tweens.ToArray())
					if (tweener.Update(Time.deltaTime))
						tweens.Remove(tweener);
			}
		}
	}
}

namespace Holoville.HOTween.Plugins
{
	/// <summary>
	/// Moves one Vector3 property, or a Quaternion property through its Euler angles.
	/// </summary>
	public class PlugVector3
	{
		readonly object target;
		readonly System.Reflection.PropertyInfo property;
		readonly Vector3 start, end;

		internal PlugVector3(object target, string name, Vector3 end)
		{
			this.target = target;
			this.end = end;
			property = target.GetType().GetProperty(name);
			var value = property.GetValue(target);
			start = value is Quaternion q ? q.eulerAngles : (Vector3)value;
		}

		internal void Set(float t)
		{
			var value = Vector3.Lerp(start, end, t);
			property.SetValue(target, property.PropertyType == typeof(Quaternion) ? Quaternion.Euler(value) : value);
		}
	}
}
