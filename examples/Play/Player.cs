// The host's commands: each steps the stand-in engine and answers with what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Start must run once before any Run, since both work on the engine's global state, which Start
/// resets.
/// </summary>
public static class Player
{
	public static void Start(string saveFolder)
	{
		Engine.Reset(System.IO.Path.GetFullPath(saveFolder));
		// Statics restart before Register, and the title scene loads only after every scene and
		// prefab is registered. The stepped frame lets it settle before the first command.
		Relaunch();
		Assets.Register();
		Engine.LoadLevelNow("index");
		Engine.Step(Engine.FrameTime);
	}

	public static string Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// show only reads: it steps no frame and reports no difference.
		if (w[0] == "show") return Show(w.Length > 1 ? w[1] : null);
		List<string> before = Lines(null);
		switch (w[0])
		{
			case "load": Engine.LoadLevelNow(w[1]); break;
			case "wait": Engine.Step(Num(w[1])); break;
			case "click":
				GameObject target = Lookup(w[1]);
				if (target == null) return "no object " + w[1];
				string method = w.Length > 2 ? w[2] : "OnClick";
				// A press on one of the game's buttons, or of the message one sends, goes through that button.
				Behaviour button = Buttons(target.transform.root).FirstOrDefault(b => b.gameObject == target || (Target(b) == target && Message(b) == method));
				// When a button was found, its object is checked rather than the named one. A
				// click on a button's target is therefore refused if the button itself is hidden
				// or disabled.
				string refused = Refused(button != null ? button.gameObject : target, button);
				if (refused != null) return refused;
				// Through a button, its target gets the button's message; otherwise the object
				// gets method with an optional argument, e.g. `click foo SetLevel 3` sends
				// SetLevel with the int 3.
				if (button != null) Target(button).SendMessage(Message(button));
				else target.SendMessage(method, w.Length > 3 ? Arg(w[3]) : null);
				break;
			// tap holds the press for one frame before releasing; the frame stepped after the
			// switch follows.
			case "tap": Input.Press(new Vector3(Num(w[1]), Num(w[2]), 0)); Engine.Step(Engine.FrameTime); Input.Release(); break;
			case "press": Input.Press(new Vector3(Num(w[1]), Num(w[2]), 0)); break;
			case "release": Input.Release(); break;
			case "key": Input.Key(KeyCode.Escape); break;
			case "swap":
				if (JMFUtils.gm == null) return "no board";
				// A refused swap only logs, so the command still steps a frame and reports the
				// diff.
				if (!JMFUtils.gm.swap((int)Num(w[1]), (int)Num(w[2]), (int)Num(w[3]), (int)Num(w[4]))) Debug.Log("swap refused");
				break;
			case "pause": Engine.Broadcast("OnApplicationPause", true); break;
			case "resume": Engine.Broadcast("OnApplicationPause", false); break;
			case "quit": Engine.Broadcast("OnApplicationQuit", null); break;
			default: return "commands: load wait click tap press release key swap pause resume quit show";
		}
		Engine.Step(Engine.FrameTime);
		List<string> after = Lines(null);
		// Added lines come first with "+ ", then removed ones with "- ", so a changed object shows
		// as both. Except drops duplicates, so identical lines count once.
		return string.Join("\n", after.Except(before).Select(l => "+ " + l).Concat(before.Except(after).Select(l => "- " + l)));
	}

	// A fresh launch of the app: the game's static state starts anew (types holding read-only statics are left as they are).
	static void Relaunch()
	{
		const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		// Open generic types are skipped. OrderBy moves Global to the end, since false sorts
		// before true, so its initializer reruns after all the others.
		Type[] types = typeof(Global).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters
			&& t.GetFields(all).Any(f => !f.IsLiteral) && !t.GetFields(all).Any(f => f.IsInitOnly)).OrderBy(t => t == typeof(Global)).ToArray();
		// Each initializer gets the runtime's single run now, so the runtime won't run it later on
		// first access and overwrite the reset state.
		foreach (Type t in types) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
		foreach (Type t in types)
			foreach (FieldInfo f in t.GetFields(all).Where(f => !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		foreach (Type t in types.Where(t => t.TypeInitializer != null))
		{
			// Reflection runs a type initializer only once; a dynamic method calls it again.
			System.Reflection.Emit.DynamicMethod rerun = new System.Reflection.Emit.DynamicMethod("relaunch", null, Type.EmptyTypes, t.Module, true);
			System.Reflection.Emit.ILGenerator il = rerun.GetILGenerator();
			il.Emit(System.Reflection.Emit.OpCodes.Call, t.TypeInitializer);
			il.Emit(System.Reflection.Emit.OpCodes.Ret);
			rerun.Invoke(null, null);
		}
	}

	// An object by name or path; a path from an active object reaches hidden ones too.
	static GameObject Lookup(string path)
	{
		int cut = path.IndexOf('/');
		// For "a/b": if b is hidden, GameObject.Find misses it, but once "a" is found,
		// Transform.Find reaches its inactive child. The first segment must be active.
		GameObject found = GameObject.Find(path), head = cut < 0 ? null : GameObject.Find(path.Substring(0, cut));
		Transform hidden = found == null && head != null ? head.transform.Find(path.Substring(cut + 1)) : null;
		return hidden != null ? hidden.gameObject : found;
	}

	// The buttons under t, hidden ones included: tk2d's with their target and message, NGUI's with a UIButtonMessage.
	static IEnumerable<Behaviour> Buttons(Transform t)
	{
		// An object with both kinds of button counts as its tk2dButton. Enumerating a Transform
		// includes inactive children, so hidden buttons are found too.
		Behaviour own = (Behaviour)t.GetComponent<tk2dButton>() ?? t.GetComponent<UIButtonMessage>();
		return (own != null ? new[] { own } : new Behaviour[0]).Concat(t.Cast<Transform>().SelectMany(Buttons));
	}
	static GameObject Target(Behaviour b) { return b is tk2dButton ? ((tk2dButton)b).targetObject : ((UIButtonMessage)b).target; }
	static string Message(Behaviour b) { return b is tk2dButton ? ((tk2dButton)b).messageName : ((UIButtonMessage)b).functionName; }

	// Why a press does nothing: the object is hidden, its button disabled, or the UI camera over it (in its root) is off.
	static string Refused(GameObject pressed, Behaviour button)
	{
		UIButton ui = pressed.GetComponent<UIButton>();
		// Checks run in order, so a hidden object reports "is hidden" even if it is also disabled.
		// The camera check looks at the UICameras on the root's active objects.
		string why = !pressed.activeInHierarchy ? "is hidden"
			: (button != null && !button.enabled) || (ui != null && !(ui.enabled && ui.isEnabled)) ? "is disabled"
			: pressed.transform.root.GetComponentsInChildren<UICamera>().Any(c => !c.enabled) ? "is behind a disabled UI camera" : null;
		return why == null ? null : Path(pressed.transform) + " " + why + ": not pressed";
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	/// <summary>
	/// An argument that parses as an int is sent as an int, anything else as its text.
	/// </summary>
	static object Arg(string s) { int i; return int.TryParse(s, out i) ? (object)i : s; }

	public static string Show(string name) { return string.Join("\n", Lines(name)); }

	// Each active object's path with its widgets' state, then the player's state.
	static List<string> Lines(string name)
	{
		List<string> lines = new List<string>();
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			// The filter matches a whole path segment: "Score" matches "x/Score/txt" but not
			// "Scores".
			if (name != null && !Path(g.transform).Split('/').Contains(name)) continue;
			// Only components on g itself are kept. FindObjectsOfType gives only active objects,
			// so hidden ones never appear.
			string state = string.Join(" ", g.GetComponentsInChildren<Component>().Where(c => c.gameObject == g).Select(Describe).Where(s => s != null));
			lines.Add(Path(g.transform) + (state.Length > 0 ? " " + state : ""));
		}
		// The last line holds the player's state, so coin or life changes show in each diff.
		lines.Add(string.Format("coins {0} lives {1} LevelNow {2} LevelUnlock {3} scene {4}", Global.GetItems10(ItemsEnum.bsc),
			Global.GetItems10(ItemsEnum.Life), Global.LevelNow, Global.LevelUnlock, Application.loadedLevelName));
		return lines;
	}

	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	static string Describe(Component c)
	{
		// Order matters: labels and sprites are widgets too, so they are tested before UIWidget.
		// Any other MonoBehaviour shows its type name, and the rest, like Transform, show nothing.
		if (c is UILabel) return "label=\"" + ((UILabel)c).text + "\" " + Col(((UILabel)c).color);
		if (c is UISprite) return "sprite=" + ((UISprite)c).spriteName + " fill=" + ((UISprite)c).fillAmount.ToString("0.##") + " width=" + ((UISprite)c).width + " " + Col(((UISprite)c).color);
		if (c is UIWidget) return "widget " + Col(((UIWidget)c).color);
		if (c is tk2dTextMesh) return "text=\"" + ((tk2dTextMesh)c).text + "\" " + Col(((tk2dTextMesh)c).color);
		if (c is tk2dSprite) return "sprite=" + ((tk2dSprite)c).spriteName + " " + Col(((tk2dSprite)c).color);
		if (c is TextMesh) return "text=\"" + ((TextMesh)c).text + "\"";
		if (c is AudioSource) return "audio clip=" + (((AudioSource)c).clip == null ? "none" : ((AudioSource)c).clip.name) + (((AudioSource)c).isPlaying ? " playing" : "")
			+ (((AudioSource)c).loop ? " loop" : "") + " volume=" + ((AudioSource)c).volume.ToString("0.##");
		if (c is MonoBehaviour) return c.GetType().Name;
		return null;
	}

	/// <summary>
	/// White is left out, so only tinted components show a colour.
	/// </summary>
	static string Col(Color c) { return c == Color.white ? "" : "colour=" + c; }
}
