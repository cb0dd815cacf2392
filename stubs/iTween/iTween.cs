// Stand-in for the iTween library: each tween is an iTween component on its object that runs on the clock and removes itself at the end.
// Easing is linear, a loop plays once, a path is followed in straight lines and orienttopath is not applied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutCubic }

	string kind;
	Dictionary<string, object> args;
	float time = 1f, delay, elapsed, fromF, toF;
	bool started;
	Vector3 from, to, last;
	Vector3[] path;
	AudioSource source;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject go, Hashtable h) { Launch(go, "moveto", h); }
	public static void MoveBy(GameObject go, Hashtable h) { Launch(go, "moveby", h); }
	public static void RotateBy(GameObject go, Hashtable h) { Launch(go, "rotateby", h); }
	public static void ValueTo(GameObject go, Hashtable h) { Launch(go, "valueto", h); }
	public static void ScaleTo(GameObject go, Hashtable h) { Launch(go, "scaleto", h); }
	public static void ScaleFrom(GameObject go, Hashtable h) { Launch(go, "scalefrom", h); }
	public static void ScaleTo(GameObject go, Vector3 scale, float time) { ScaleTo(go, Hash("scale", scale, "time", time)); }
	public static void ScaleFrom(GameObject go, Vector3 scale, float time) { ScaleFrom(go, Hash("scale", scale, "time", time)); }
	public static void PunchScale(GameObject go, Vector3 amount, float time) { Launch(go, "punchscale", Hash("amount", amount, "time", time)); }
	public static void ShakePosition(GameObject go, Vector3 amount, float time) { Launch(go, "shakeposition", Hash("amount", amount, "time", time)); }
	// The pitch is not applied.
	public static void AudioTo(GameObject go, float volume, float pitch, float time) { Launch(go, "audioto", Hash("volume", volume, "pitch", pitch, "time", time)); }

	static void Launch(GameObject go, string kind, Hashtable h)
	{
		iTween t = go.AddComponent<iTween>();
		t.kind = kind;
		t.args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in h) t.args[e.Key.ToString()] = e.Value;
		object o;
		// Only time and delay are read when the tween is added; real iTween also takes a speed
		// argument in place of time, which this stub ignores.
		if (t.args.TryGetValue("time", out o)) t.time = F(o);
		if (t.args.TryGetValue("delay", out o)) t.delay = F(o);
		if (kind == "scalefrom")
		{
			t.to = go.transform.localScale;
			t.from = t.Axes(t.to, "scale");
			go.transform.localScale = t.from;
		}
	}

	static float F(object o) { return Convert.ToSingle(o, CultureInfo.InvariantCulture); }

	// The vector under key, or v with the x, y and z that are given.
	Vector3 Axes(Vector3 v, string key)
	{
		object o;
		if (args.TryGetValue(key, out o) && o is Vector3) return (Vector3)o;
		if (args.TryGetValue("x", out o)) v.x = F(o);
		if (args.TryGetValue("y", out o)) v.y = F(o);
		if (args.TryGetValue("z", out o)) v.z = F(o);
		return v;
	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float p) { return a + (b - a) * p; }

	void Begin()
	{
		object o;
		last = Vector3.zero;
		switch (kind)
		{
			case "moveto":
				// moveto always moves the world position here, whereas real iTween moves the local
				// position when islocal is true.
				from = transform.position;
				if (args.TryGetValue("path", out o)) path = o as Vector3[];
				to = Axes(from, "position");
				break;
			case "moveby": to = Axes(Vector3.zero, "amount"); break;
			case "rotateby": to = Axes(Vector3.zero, "amount") * 360f; break;
			case "scaleto": from = transform.localScale; to = Axes(from, "scale"); break;
			case "punchscale": from = transform.localScale; to = Axes(Vector3.zero, "amount"); break;
			case "shakeposition": to = Axes(Vector3.zero, "amount"); break;
			case "valueto": fromF = F(args["from"]); toF = F(args["to"]); break;
			case "audioto":
				source = GetComponent<AudioSource>();
				if (source != null) fromF = source.volume;
				toF = F(args["volume"]);
				break;
		}
	}

	void Apply(float p)
	{
		switch (kind)
		{
			case "moveto": transform.position = path != null && path.Length > 0 ? OnPath(p) : Lerp(from, to, p); break;
			case "moveby": { Vector3 d = to * p; transform.position = transform.position + (d - last); last = d; break; }
			case "rotateby": { Vector3 d = to * p; transform.Rotate(d - last); last = d; break; }
			case "scaleto":
			case "scalefrom": transform.localScale = Lerp(from, to, p); break;
			// Swells by amount and shrinks back, ending at the scale it started from.
			case "punchscale": transform.localScale = p >= 1f ? from : from + to * ((float)Math.Sin(Math.PI * p) * (1f - p)); break;
			// Moves by a random offset that shrinks to none; applied as a change so other moves still count.
			case "shakeposition":
			{
				float k = 1f - p;
				Vector3 d = p >= 1f ? Vector3.zero : new Vector3(UnityEngine.Random.Range(-to.x, to.x) * k, UnityEngine.Random.Range(-to.y, to.y) * k, UnityEngine.Random.Range(-to.z, to.z) * k);
				transform.position = transform.position + (d - last);
				last = d;
				break;
			}
			case "valueto":
			{
				object o;
				float v = fromF + (toF - fromF) * p;
				if (args.TryGetValue("onupdate", out o))
				{
					object t;
					GameObject target = args.TryGetValue("onupdatetarget", out t) && t is GameObject ? (GameObject)t : gameObject;
					if (target != null) target.SendMessage(o.ToString(), v, SendMessageOptions.DontRequireReceiver);
				}
				break;
			}
			case "audioto": if (source != null) source.volume = fromF + (toF - fromF) * p; break;
		}
	}

	// The point at fraction p of the path's length.
	Vector3 OnPath(float p)
	{
		float total = 0f;
		for (int i = 1; i < path.Length; i++) total += (path[i] - path[i - 1]).magnitude;
		float left = total * p;
		for (int i = 1; i < path.Length; i++)
		{
			float d = (path[i] - path[i - 1]).magnitude;
			if (left <= d && d > 0f) return Lerp(path[i - 1], path[i], left / d);
			left -= d;
		}
		return path[path.Length - 1];
	}


	void Update()
	{
		if (kind == null) return;
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
		}
		if (!started) { started = true; Begin(); }
		elapsed += Time.deltaTime;
		float p = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
		Apply(p);
		if (p < 1f) return;
		kind = null;
		Destroy(this);
		object o, t;
		// Only oncomplete and its target are sent; real iTween also passes oncompleteparams with
		// the message and sends onstart when the tween begins, which this stub never does.
		if (args.TryGetValue("oncomplete", out o))
		{
			GameObject target = args.TryGetValue("oncompletetarget", out t) && t is GameObject ? (GameObject)t : gameObject;
			if (target != null) target.SendMessage(o.ToString(), SendMessageOptions.DontRequireReceiver);
		}
	}
}
