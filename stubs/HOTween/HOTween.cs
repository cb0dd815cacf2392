// Stand-in for the HOTween library: To moves a named Color or float property (or field) of an object to a value on the clock.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The tree only imports this namespace.
namespace Holoville.HOTween.Core { }

namespace Holoville.HOTween
{
	public static class HOTween
	{
		class Tween
		{
			public object target;
			public string property;
			public object from, to;
			public float duration, passed;
		}

		static readonly List<Tween> tweens = new List<Tween>();
		static HOTweenRunner runner;

		// The options are not used; a new tween on a property replaces the one running on it.
		public static void Init(bool permanentInstance, bool renameInstance, bool allowOverwriteManager) { Runner(); }

		static void Runner()
		{
			if (runner != null) return;
			tweens.Clear();
			GameObject r = new GameObject("HOTween");
			UnityEngine.Object.DontDestroyOnLoad(r);
			runner = r.AddComponent<HOTweenRunner>();
		}

		/// <summary>
		/// Returns nothing in this stub, unlike HOTween, whose To returns the Tweener it starts.
		/// </summary>
		public static void To(object target, float duration, string property, object endValue)
		{
			Runner();
			tweens.RemoveAll(t => t.target == target && t.property == property);
			tweens.Add(new Tween { target = target, property = property, from = Get(target, property), to = endValue, duration = duration });
		}

		static object Get(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (p != null) return p.GetValue(target, null);
			return type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		static void Set(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (p != null) p.SetValue(target, value, null);
			else type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		static float L(float a, float b, float k) { return a + (b - a) * k; }

		internal static void Advance()
		{
			foreach (Tween t in tweens.ToArray())
			{
				UnityEngine.Object o = t.target as UnityEngine.Object;
				if (t.target is UnityEngine.Object && o == null) { tweens.Remove(t); continue; }
				t.passed += Time.deltaTime;
				float k = t.duration > 0f ? Math.Min(1f, t.passed / t.duration) : 1f;
				object v = t.to;
				if (k < 1f && t.from is Color && t.to is Color)
				{
					Color a = (Color)t.from, b = (Color)t.to;
					v = new Color(L(a.r, b.r, k), L(a.g, b.g, k), L(a.b, b.b, k), L(a.a, b.a, k));
				}
				else if (k < 1f && t.from is float && t.to is float) v = L((float)t.from, (float)t.to, k);
				// Types other than Color and float are set straight to the end value on the first
				// frame, unlike HOTween, which also tweens types such as Vector3 and int.
				Set(t.target, t.property, v);
				if (k >= 1f) tweens.Remove(t);
			}
		}
	}

	class HOTweenRunner : MonoBehaviour
	{
		void Update() { HOTween.Advance(); }
	}
}
