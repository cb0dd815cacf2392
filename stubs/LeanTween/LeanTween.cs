// Stand-in for the LeanTween library: tweens kept in one list that a hidden runner object advances on the clock.
// Easing is linear except punch, which goes out to the value and back; a loop plays once.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { once, pingPong, punch, easeOutBack, easeInBack, easeInCirc, easeInOutCirc, easeInOutCubic, easeInOutExpo, easeSpring }

public class LTDescr
{
	internal enum Kind { Move, MoveY, MoveLocal, MoveLocalX, MoveLocalY, Scale, ScaleX, ScaleY, RotateZ, RotateAround, Value }
	internal GameObject target;
	internal Kind kind;
	internal float time, passed, fromF, toF, turned;
	internal Vector3 from, to;
	internal string method;
	internal Action onComplete;
	internal Action<object> onCompleteObj;
	bool started;
	LeanTweenType ease;

	public LTDescr setEase(LeanTweenType type) { ease = type; return this; }
	public LTDescr setOnComplete(Action a) { onComplete = a; return this; }
	public LTDescr setOnComplete(Action<object> a) { onCompleteObj = a; return this; }

	static float L(float a, float b, float p) { return a + (b - a) * p; }
	static Vector3 L(Vector3 a, Vector3 b, float p) { return new Vector3(L(a.x, b.x, p), L(a.y, b.y, p), L(a.z, b.z, p)); }

	// Advances by dt; true when the end value is set.
	internal bool Step(float dt)
	{
		Transform t = target.transform;
		if (!started)
		{
			started = true;
			switch (kind)
			{
				case Kind.Move: from = t.position; break;
				case Kind.MoveY: fromF = t.position.y; break;
				case Kind.MoveLocal: from = t.localPosition; break;
				case Kind.MoveLocalX: fromF = t.localPosition.x; break;
				case Kind.MoveLocalY: fromF = t.localPosition.y; break;
				case Kind.Scale: from = t.localScale; break;
				case Kind.ScaleX: fromF = t.localScale.x; break;
				case Kind.ScaleY: fromF = t.localScale.y; break;
				case Kind.RotateZ: fromF = t.localEulerAngles.z; break;
			}
		}
		passed += dt;
		float p = time > 0f ? Math.Min(1f, passed / time) : 1f;
		float k = ease != LeanTweenType.punch ? p : p >= 1f ? 0f : (float)Math.Sin(Math.PI * p);
		Vector3 v;
		switch (kind)
		{
			case Kind.Move: t.position = L(from, to, k); break;
			case Kind.MoveY: v = t.position; v.y = L(fromF, toF, k); t.position = v; break;
			case Kind.MoveLocal: t.localPosition = L(from, to, k); break;
			case Kind.MoveLocalX: v = t.localPosition; v.x = L(fromF, toF, k); t.localPosition = v; break;
			case Kind.MoveLocalY: v = t.localPosition; v.y = L(fromF, toF, k); t.localPosition = v; break;
			case Kind.Scale: t.localScale = L(from, to, k); break;
			case Kind.ScaleX: v = t.localScale; v.x = L(fromF, toF, k); t.localScale = v; break;
			case Kind.ScaleY: v = t.localScale; v.y = L(fromF, toF, k); t.localScale = v; break;
			case Kind.RotateZ: v = t.localEulerAngles; v.z = L(fromF, toF, k); t.localEulerAngles = v; break;
			// Turns by the part of the angle not yet turned; the axis is taken as Euler angles (the callers turn about forward).
			case Kind.RotateAround: { float a = toF * k; t.Rotate(to * (a - turned)); turned = a; break; }
			case Kind.Value: target.SendMessage(method, L(fromF, toF, k), SendMessageOptions.DontRequireReceiver); break;
		}
		return p >= 1f;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTweenRunner runner;

	static LTDescr Add(GameObject go, LTDescr.Kind kind, float time, Vector3 to, float toF)
	{
		if (runner == null)
		{
			tweens.Clear();
			GameObject r = new GameObject("LeanTween");
			UnityEngine.Object.DontDestroyOnLoad(r);
			runner = r.AddComponent<LeanTweenRunner>();
		}
		LTDescr d = new LTDescr { target = go, kind = kind, time = time, to = to, toF = toF };
		tweens.Add(d);
		return d;
	}

	internal static void Advance()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			if (!tweens.Contains(d)) continue;
			if (d.target == null) { tweens.Remove(d); continue; }
			if (!d.Step(Time.deltaTime)) continue;
			tweens.Remove(d);
			if (d.onComplete != null) d.onComplete();
			if (d.onCompleteObj != null) d.onCompleteObj(null);
		}
	}

	public static void cancel(GameObject go) { tweens.RemoveAll(d => d.target == go); }

	public static LTDescr move(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.Move, time, to, 0f); }
	public static LTDescr moveY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveY, time, Vector3.zero, to); }
	public static LTDescr moveLocal(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.MoveLocal, time, to, 0f); }
	public static LTDescr moveLocalX(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveLocalX, time, Vector3.zero, to); }
	/// <summary>
	/// Here the options array is ignored, as it is in the other two overloads that take one;
	/// LeanTween applies the settings the array carries.
	/// </summary>
	public static LTDescr moveLocalX(GameObject go, float to, float time, object[] options) { return moveLocalX(go, to, time); }
	public static LTDescr moveLocalY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveLocalY, time, Vector3.zero, to); }
	public static LTDescr moveLocalY(GameObject go, float to, float time, object[] options) { return moveLocalY(go, to, time); }
	public static LTDescr scale(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.Scale, time, to, 0f); }
	public static LTDescr scale(GameObject go, Vector3 to, float time, object[] options) { return scale(go, to, time); }
	public static LTDescr scaleX(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.ScaleX, time, Vector3.zero, to); }
	public static LTDescr scaleY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.ScaleY, time, Vector3.zero, to); }
	public static LTDescr rotateZ(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.RotateZ, time, Vector3.zero, to); }
	public static LTDescr rotateAround(GameObject go, Vector3 axis, float add, float time) { return Add(go, LTDescr.Kind.RotateAround, time, axis, add); }
	public static LTDescr value(GameObject go, string method, float from, float to, float time)
	{
		LTDescr d = Add(go, LTDescr.Kind.Value, time, Vector3.zero, to);
		d.fromF = from;
		d.method = method;
		return d;
	}
}

class LeanTweenRunner : MonoBehaviour
{
	void Update() { LeanTween.Advance(); }
}
