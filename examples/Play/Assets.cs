// The host's asset database: what the scenes and prefabs of the engine's editor would hold, the least each job needs.
// Art and sound are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Assets
{
	public static void Register()
	{
		Engine.Scenes["index"] = Title;
		Engine.Scenes["loading"] = () => Make<loadingSense>("loadingSense");
		RegisterTitle();
		RegisterMap();
		RegisterArmy();
		RegisterUpgrade();
		RegisterBattle();
		RegisterUnits();
		RegisterExtras();
	}

	// Each part of the game registers its scenes and prefabs in its own file (Assets.<Part>.cs).
	static partial void RegisterTitle();
	static partial void RegisterMap();
	static partial void RegisterArmy();
	static partial void RegisterUpgrade();
	static partial void RegisterBattle();
	static partial void RegisterUnits();
	static partial void RegisterExtras();

	// Creates an object carrying the script T; the placeholders fill its null object fields.
	public static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	// Creates a child of parent carrying the script T.
	public static T Under<T>(GameObject parent, string name) where T : Component
	{
		T c = Make<T>(name);
		c.transform.parent = parent.transform;
		return c;
	}

	// Joins a button to its method as the prefab would: a press sends message to target.
	static GameObject Button(GameObject button, GameObject target, string message)
	{
		UIButtonMessage m = button.AddComponent<UIButtonMessage>();
		m.target = target;
		m.functionName = message;
		return button;
	}

	// Every clip field holds a blank clip; every clip array as many as the code indexes (at most 15).
	static void Clips(AudioSourceScript a)
	{
		foreach (FieldInfo f in typeof(AudioSourceScript).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType == typeof(AudioClip)) f.SetValue(a, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(AudioClip[]))
			{
				AudioClip[] clips = new AudioClip[15];
				for (int i = 0; i < clips.Length; i++) clips[i] = new AudioClip { name = f.Name + i };
				f.SetValue(a, clips);
			}
		}
	}

	static void Title()
	{
		if (GameObject.Find("AudioSource") == null)
		{
			GameObject audio = new GameObject("AudioSource");
			audio.AddComponent<AudioSource>().loop = true;
			Clips(audio.AddComponent<AudioSourceScript>());
			Make<LifeTimer>("LifeTimer");
			Make<UmengManager>("UmengManager");
		}
		index title = Make<index>("index");
		// The title's UI camera: a popup over it turns it off and on again when it closes.
		title.indexcam = Make<UICamera>("indexcam").gameObject.AddComponent<Camera>();
		title.indexcam.transform.parent = title.transform;
	}
}
