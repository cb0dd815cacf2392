// Stand-in for the NGUI library: widgets that hold their state, two tweens on the clock, sounds, localisation and BetterList.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	// NGUI's default size, unless a prefab gives another.
	public int width = 100;
	public int height = 100;
	public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize;
	public Color effectColor;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1f;
}

// Input is passed on by the host; this only marks a camera as a UI camera.
public class UICamera : MonoBehaviour { }

public class UITable : MonoBehaviour { }

public class UIToggle : MonoBehaviour
{
	public bool value;
}

// A disabled button shows disabledColor on its widget, an enabled one its own colour again.
public class UIButton : MonoBehaviour
{
	public Color disabledColor = Color.gray;
	bool disabled;
	Color normalColor;
	public bool isEnabled
	{
		get { return !disabled; }
		set
		{
			if (value != disabled) return;
			disabled = !value;
			UIWidget w = GetComponent<UIWidget>();
			if (w == null) return;
			if (disabled) { normalColor = w.color; w.color = disabledColor; }
			else w.color = normalColor;
		}
	}
}

// A button's message: the host presses the button, which sends functionName to target.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
}

// Nothing is dragged here, so ResetPosition puts the view back where it started.
public class UIScrollView : MonoBehaviour
{
	Vector3 startPos;
	bool hasStart;
	void Awake() { startPos = transform.localPosition; hasStart = true; }
	public void ResetPosition() { if (hasStart) transform.localPosition = startPos; }
}

// Runs from 0 to 1 over its duration on the clock; each tween applies the share to its value, then stops.
public abstract class UITweener : MonoBehaviour
{
	float duration, elapsed;
	protected void Restart(float d)
	{
		duration = d;
		elapsed = 0f;
		enabled = true;
		if (d <= 0f) Sample(1f);
	}
	void Update()
	{
		elapsed += Time.deltaTime;
		Sample(duration > 0f ? System.Math.Min(1f, elapsed / duration) : 1f);
	}
	void Sample(float p)
	{
		Apply(p);
		if (p >= 1f) enabled = false;
	}
	protected abstract void Apply(float p);
}

// Fades the widget on its object from its alpha to the given one.
public class TweenAlpha : UITweener
{
	float from, to;
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha t = go.GetComponent<TweenAlpha>();
		if (t == null) t = go.AddComponent<TweenAlpha>();
		UIWidget w = go.GetComponent<UIWidget>();
		t.from = w != null ? w.alpha : 1f;
		t.to = alpha;
		t.Restart(duration);
		return t;
	}
	protected override void Apply(float p)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = from + (to - from) * p;
	}
}

// Changes a widget's width to the given one.
public class TweenWidth : UITweener
{
	UIWidget widget;
	float from, to;
	public static TweenWidth Begin(UIWidget w, float duration, int width)
	{
		TweenWidth t = w.GetComponent<TweenWidth>();
		if (t == null) t = w.gameObject.AddComponent<TweenWidth>();
		t.widget = w;
		t.from = w.width;
		t.to = width;
		t.Restart(duration);
		return t;
	}
	protected override void Apply(float p)
	{
		if (widget != null) widget.width = (int)System.Math.Round(from + (to - from) * p);
	}
}

public static class NGUITools
{
	// The last clip played and how many were played: what a test can look at.
	public static AudioClip lastPlayed;
	public static int playCount;
	public static void PlaySound(AudioClip clip) { PlaySound(clip, 1f); }
	// The game's sound switch stands for NGUI's sound volume: while it is off, nothing plays.
	public static void PlaySound(AudioClip clip, float volume)
	{
		if (clip == null || !Global.SoundEff) return;
		lastPlayed = clip;
		playCount++;
		Debug.Log("PlaySound " + clip.name + " volume " + volume);
	}
}

// With no dictionary loaded, NGUI answers each key with the key itself. The language starts as the device's.
public static class Localization
{
	public static string language = Application.systemLanguage.ToString();
	public static string Get(string key) { return key; }
}

public class BetterList<T>
{
	readonly List<T> items = new List<T>();
	public void Add(T item) { items.Add(item); }
	public void Clear() { items.Clear(); }
	public bool Contains(T item) { return items.Contains(item); }
	public T[] ToArray() { return items.ToArray(); }
}
