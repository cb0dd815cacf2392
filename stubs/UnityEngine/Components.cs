// Stand-in for the Unity engine: built-in components, physics, input, saves and small services.
// Nothing is rendered or heard: components hold their state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;
		public bool useOcclusionCulling = true;
		// One world unit a pixel, the screen's centre on the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + p.x - Screen.width / 2f, c.y + p.y - Screen.height / 2f, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(w.x - c.x + Screen.width / 2f, w.y - c.y + Screen.height / 2f, w.z - c.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Non-box colliders get a zero-size box at the object's position, so rays hit them only at
		/// that point; Unity's bounds follow the collider's shape.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			// The box is centred on the object, with no collider centre and no rotation; Unity's
			// bounds take both into account.
			get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale)); }
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		// Real ray tests against the boxes of active colliders whose layer is in the mask, nearest first.
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			Vector3 d = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject g in Engine.Live())
			{
				if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
				foreach (Collider c in g.components.OfType<Collider>())
				{
					float dist;
					if (c.enabled && !c.destroyed && Hit(origin, d, c.bounds, out dist) && dist <= maxDistance)
						hits.Add(new RaycastHit { collider = c, distance = dist });
				}
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			RaycastHit[] all = RaycastAll(origin, direction, maxDistance, layerMask);
			hit = all.FirstOrDefault();
			return all.Length > 0;
		}

		static bool Hit(Vector3 o, Vector3 d, Bounds b, out float dist)
		{
			float near = 0, far = float.PositiveInfinity;
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dd[i]) < 1e-6f)
				{
					if (oo[i] < lo[i] || oo[i] > hi[i]) { dist = 0; return false; }
					continue;
				}
				float t1 = (lo[i] - oo[i]) / dd[i], t2 = (hi[i] - oo[i]) / dd[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			// A ray that starts inside a box hits it at distance 0 here; Unity ignores a collider
			// that the ray starts in.
			dist = near;
			return near <= far;
		}
	}

	public enum KeyCode { None, Escape }

	// Input is state the host sets for one frame (press, release, a key).
	public static class Input
	{
		static bool held;
		static int downFrame = -1, upFrame = -1, keyFrame = -1;
		static KeyCode key;
		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// Buttons other than 0 always read as up, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && downFrame == Engine.frameCount; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upFrame == Engine.frameCount; }
		public static bool GetKeyDown(KeyCode k) { return k == key && keyFrame == Engine.frameCount; }

		public static void Press(Vector3 position) { mousePosition = position; if (!held) downFrame = Engine.frameCount + 1; held = true; }
		public static void Release() { if (held) upFrame = Engine.frameCount + 1; held = false; }
		public static void Key(KeyCode k) { key = k; keyFrame = Engine.frameCount + 1; }
		internal static void Clear() { held = false; downFrame = upFrame = keyFrame = -1; mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed values that a test may set; Unity reports the real screen size.
		/// </summary>
		public static int width = 720, height = 1280;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public enum SystemLanguage { English, Chinese }

	// PlayerPrefs persist to one file in the save folder.
	public static class PlayerPrefs
	{
		// Read from the file on first use after a launch.
		static Dictionary<string, int> ints;
		static string FilePath { get { return Path.Combine(Engine.SaveFolder, "playerprefs.txt"); } }
		static Dictionary<string, int> Ints()
		{
			if (ints != null) return ints;
			ints = new Dictionary<string, int>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					string[] kv = line.Split('=');
					if (kv.Length == 2) ints[kv[0]] = int.Parse(kv[1]);
				}
			return ints;
		}
		internal static void Reload() { ints = null; }
		public static int GetInt(string key) { int v; return Ints().TryGetValue(key, out v) ? v : 0; }
		/// <summary>
		/// Writes the file on every set; Unity writes on Save or on quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Ints()[key] = value;
			Directory.CreateDirectory(Engine.SaveFolder);
			File.WriteAllLines(FilePath, ints.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class GUILayout
	{
		public static readonly List<string> drawn = new List<string>();
		public static void Label(string text) { drawn.Add(text); }
		/// <summary>
		/// Never reports a click, unlike Unity's Button, which returns true on the frame it is
		/// clicked.
		/// </summary>
		public static bool Button(string text) { drawn.Add("[" + text + "]"); return false; }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, isPlaying;
		public float volume = 1;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool enableEmission = true, isPlaying;
		/// <summary>
		/// Play() and Stop() act only on this system; in Unity they include children by default.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Stop(bool withChildren) { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Material : Object
	{
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class Texture2D : Object { }
	public enum CursorMode { Auto, ForceSoftware }

	public class Canvas : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	// No network here: a request is made to no server and answers with empty text at once.
	public class WWWForm
	{
		public void AddField(string name, string value) { }
	}

	public class WWW
	{
		public string text = "";
		public WWW(string url, WWWForm form) { Debug.Log("WWW " + url + " (no network)"); }
	}

	// Stands in for the Android Java bridge: records and prints the static calls made.
	public class AndroidJavaClass
	{
		public readonly string className;
		public static readonly List<string> calls = new List<string>();
		public AndroidJavaClass(string className) { this.className = className; }
		public void CallStatic(string method, params object[] args)
		{
			string call = className + "." + method + "(" + string.Join(", ", args) + ")";
			calls.Add(call);
			Debug.Log("AndroidJavaClass " + call);
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.UI { }
