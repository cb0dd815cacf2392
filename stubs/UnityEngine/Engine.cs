// Stand-in for the Unity engine: the player loop, messages, coroutines, the clock, scenes and Resources.
// `Engine` is the host's side of it: examples/Play and the tests step time and register scenes and prefabs here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame here lasts a fixed 1/30 s of game time, scaled only by timeScale, unlike
		/// Unity, where deltaTime follows the real time each frame took.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		// Scene builders by name, and prefab builders by Resources path; both filled by the host.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();
		// Fields ("Type.field") the placeholders leave null, where the script looks the object up itself when null.
		public static readonly HashSet<string> LeaveNull = new HashSet<string>();
		public static string SaveFolder = Path.Combine(Directory.GetCurrentDirectory(), "saves");
		public static int frameCount;
		// The host sets this to print a script's exception and go on, as Unity does; left off (the tests), it is thrown.
		public static bool LogExceptions;
		internal static bool buildingAsset, loadingScene;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static string pendingLevel;
		// Answers from outside the scripts (the store's), each with the frame it arrives at.
		static readonly List<KeyValuePair<int, Action>> later = new List<KeyValuePair<int, Action>>();

		// Starts a fresh run: no objects, the clock at zero, saves in the given folder.
		public static void Reset(string saveFolder)
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); pendingAwake.Clear(); coroutines.Clear(); destroyQueue.Clear(); assets.Clear(); later.Clear();
			pendingLevel = null; Application.loadedLevelName = ""; frameCount = 0;
			Time.time = 0; Time.timeScale = 1; Time.deltaTime = FrameTime;
			SaveFolder = saveFolder;
			PlayerPrefs.Reload();
			Input.Clear();
		}

		// Advances the simulated clock by whole frames.
		public static void Step(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-4));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void LoadLevelNow(string name)
		{
			pendingLevel = null;
			foreach (GameObject g in objects.ToList())
				if (!g.isAsset && !g.destroyed && !g.transform.root.gameObject.kept) DestroyNow(g);
			Application.loadedLevelName = name;
			loadingScene = true;
			try { Scenes[name](); } finally { loadingScene = false; }
			FlushAwake(true);
		}

		static void Frame()
		{
			if (pendingLevel != null) LoadLevelNow(pendingLevel);
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var l in later.Where(l => l.Key <= frameCount).ToList()) { later.Remove(l); l.Value(); }
			foreach (MonoBehaviour m in Behaviours())
				if (!m.started && Runs(m)) { m.started = true; Call(m, "Start", null); }
			foreach (MonoBehaviour m in Behaviours()) if (Runs(m) && m.started) Call(m, "Update", null);
			foreach (Coroutine c in coroutines.ToList()) if (c.frame != frameCount) Resume(c);
			foreach (MonoBehaviour m in Behaviours()) if (Runs(m) && m.started) Call(m, "LateUpdate", null);
			// OnGUI runs once per frame here, after LateUpdate; Unity can call it several times a
			// frame, once for each GUI event such as layout and repaint.
			foreach (MonoBehaviour m in Behaviours()) if (Runs(m)) Call(m, "OnGUI", null);
			foreach (var d in destroyQueue.ToList())
				if (d.Value <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Key); }
		}

		// An application message to every running script (OnApplicationPause, OnApplicationQuit).
		public static void Broadcast(string message, object value)
		{
			foreach (MonoBehaviour m in Behaviours()) if (Runs(m)) Call(m, message, value);
		}

		public static void Log(string text) { Console.WriteLine(text); }

		// Runs an answer from outside the scripts the given number of frames from now.
		public static void Later(int frames, Action answer) { later.Add(new KeyValuePair<int, Action>(frameCount + frames, answer)); }

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && !g.isAsset).ToList(); }
		static IEnumerable<MonoBehaviour> Behaviours() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }
		static bool Runs(MonoBehaviour m) { return !m.destroyed && m.awoken && m.enabled && m.gameObject.activeInHierarchy; }

		internal static void Register(GameObject g) { objects.Add(g); }

		// A component joins: Awake (and OnEnable) now, or when the scene being loaded is complete.
		internal static void Added(Component c)
		{
			if (c.gameObject.isAsset) return;
			if (loadingScene) { pendingAwake.Add(c); return; }
			if (c.gameObject.activeInHierarchy) Wake(c);
		}

		static void FlushAwake(bool scene)
		{
			List<Component> list = pendingAwake.ToList();
			pendingAwake.Clear();
			if (scene) Placeholders.Fill(list.Select(c => c.gameObject).Distinct());
			foreach (Component c in list) if (c.gameObject.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.awoken || m.destroyed) return;
			m.awoken = true;
			Call(m, "Awake", null);
			if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject g, bool nowActive)
		{
			foreach (Transform t in g.transform.Hierarchy().ToList())
			{
				if (t != g.transform && !t.gameObject.activeSelf) continue;
				foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (nowActive) { if (!m.awoken) Wake(m); else if (m.enabled) Call(m, "OnEnable", null); }
					else
					{
						StopCoroutines(m, null);
						if (m.awoken && m.enabled) Call(m, "OnDisable", null);
					}
				}
			}
		}

		// Messages by reflection, private ones included; an IEnumerator result runs as a coroutine.
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static MethodInfo[] Methods(Type t, string name)
		{
			MethodInfo[] found;
			if (methodCache.TryGetValue((t, name), out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type s = t; s != null && s != typeof(MonoBehaviour); s = s.BaseType)
				list.AddRange(s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == mi.GetBaseDefinition())));
			return methodCache[(t, name)] = list.ToArray();
		}

		internal static object Invoke(MonoBehaviour m, string name, object value)
		{
			MethodInfo[] ms = Methods(m.GetType(), name);
			MethodInfo mi = ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? ms.FirstOrDefault();
			if (mi == null) return null;
			object[] args = mi.GetParameters().Length == 0 ? null
				: new[] { value == null ? DefaultOf(mi.GetParameters()[0].ParameterType) : Convert(value, mi.GetParameters()[0].ParameterType) };
			try { return mi.Invoke(m, args); }
			catch (TargetInvocationException e) when (LogExceptions) { LogException(e.InnerException, m, name); return null; }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		static void LogException(Exception e, MonoBehaviour m, string name) { Log(e.GetType().Name + ": " + e.Message + " (in " + m.GetType().Name + "." + name + ")"); }

		static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }
		static object Convert(object v, Type t)
		{
			if (t.IsInstanceOfType(v)) return v;
			if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(t) && !t.IsEnum) return System.Convert.ChangeType(v, t);
			return v;
		}

		internal static bool Call(MonoBehaviour m, string name, object value)
		{
			if (Methods(m.GetType(), name).Length == 0) return false;
			object result = Invoke(m, name, value);
			if (result is IEnumerator) StartCoroutine(m, (IEnumerator)result, name);
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, name = name, frame = frameCount };
			c.stack.Push(routine);
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && (name == null || c.name == name)).ToList())
			{ c.done = true; coroutines.Remove(c); }
		}

		static void Resume(Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); return; }
			WaitForSeconds w = c.waitFor as WaitForSeconds;
			if (w != null && Time.time < w.until) return;
			Coroutine inner = c.waitFor as Coroutine;
			if (inner != null && !inner.done) return;
			c.waitFor = null;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) when (LogExceptions) { LogException(e, c.owner, c.name ?? top.GetType().Name); break; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (c.done) return;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) ((WaitForSeconds)y).until = Time.time + ((WaitForSeconds)y).seconds;
				c.waitFor = y;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}

		internal static void ScheduleDestroy(Object obj, float delay) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject g = obj as GameObject;
			if (g == null)
			{
				Component c = (Component)obj;
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && m.awoken && m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnDisable", null);
				if (m != null && m.awoken) Call(m, "OnDestroy", null);
				if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform t in g.transform.Hierarchy().Reverse().ToList())
			{
				foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (m.awoken && m.enabled && t.gameObject.activeInHierarchy) Call(m, "OnDisable", null);
					if (m.awoken) Call(m, "OnDestroy", null);
					StopCoroutines(m, null);
				}
			}
			foreach (Transform t in g.transform.Hierarchy().ToList())
			{
				t.gameObject.destroyed = true;
				foreach (Component c in t.gameObject.components) c.destroyed = true;
				objects.Remove(t.gameObject);
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		internal static void LoadLevel(string name) { pendingLevel = name; }

		// Instantiate: clones the hierarchy, copies the fields and points references inside it at the clones.
		internal static Object Clone(Object original, Action<Transform> place)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool wasLoading = loadingScene;
			loadingScene = true;
			GameObject copy;
			try
			{
				copy = CopyTree(src.transform, null, map).gameObject;
				copy.name = src.name + "(Clone)";
				if (place != null) place(copy.transform);
				foreach (var pair in map.ToList())
					if (pair.Key is Component && (!(pair.Key is Transform) || pair.Key is RectTransform)) CopyFields(pair.Key, pair.Value, map);
			}
			finally { loadingScene = wasLoading; }
			if (!wasLoading) FlushAwake(false);
			return original is GameObject ? copy : (Object)map[original];
		}

		static Transform CopyTree(Transform src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name) { layer = src.gameObject.layer };
			g.activeSelfValue = src.gameObject.activeSelf;
			Transform t = g.transform;
			if (parent != null) { t.parent = parent; }
			t.localPosition = src.localPosition; t.localScale = src.localScale; t.localRotation = src.localRotation;
			map[src.gameObject] = g; map[src] = t;
			foreach (Component c in src.gameObject.components.Skip(1))
			{
				Component n = g.AddComponent(c.GetType());
				if (n is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
				map[c] = n;
			}
			foreach (Transform child in src.children.ToList()) CopyTree(child, t, map);
			return t;
		}

		/// <summary>
		/// Every value-type field is copied here, private ones and auto-property backing fields
		/// included, and a reference field keeps pointing at the same object; Unity's Instantiate
		/// copies only serialized fields (public or marked SerializeField), leaving other private
		/// fields at their defaults, and gives the clone its own copy of a serializable class.
		/// </summary>
		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					object v = f.GetValue(from);
					if (v is Object) f.SetValue(to, Remap(v, map));
					else if (v is Array)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
						f.SetValue(to, a);
					}
					else if (v is IList && v.GetType().IsGenericType)
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in (IList)v) l.Add(Remap(e, map));
						f.SetValue(to, l);
					}
					else if (v == null || v is string || f.FieldType.IsValueType || f.IsPublic || f.Name.Contains("k__BackingField")
						|| f.GetCustomAttribute<SerializeField>() != null) f.SetValue(to, v);
				}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			object m;
			return v != null && map.TryGetValue(v, out m) ? m : v;
		}

		// Resources.Load: a registered prefab, else a placeholder carrying the named game script, else a blank one.
		internal static Object LoadAsset(string path, Type type)
		{
			Object found;
			if (!assets.TryGetValue(path, out found))
			{
				string last = path.Substring(path.LastIndexOf('/') + 1);
				if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object))
				{
					bool was = buildingAsset;
					buildingAsset = true;
					try
					{
						GameObject g = new GameObject(last);
						Action<GameObject> build;
						Type script = typeof(Engine).Assembly.GetTypes().FirstOrDefault(x => x.Name == last && typeof(MonoBehaviour).IsAssignableFrom(x));
						if (Prefabs.TryGetValue(path, out build)) build(g);
						else if (script != null) g.AddComponent(script);
						Placeholders.Fill(g.transform.Hierarchy().Select(t => t.gameObject).ToList());
						found = g;
					}
					finally { buildingAsset = was; }
				}
				else
				{
					found = (Object)Activator.CreateInstance(type);
					found.name = last;
				}
				assets[path] = found;
			}
			if (typeof(Component).IsAssignableFrom(type) && found is GameObject) return ((GameObject)found).GetComponent(type);
			return found;
		}
	}

	// In a placeholder or scene object, each null public field of a GameObject or Component type holds a blank child named after it.
	static class Placeholders
	{
		internal static void Fill(IEnumerable<GameObject> objects)
		{
			foreach (GameObject g in objects.ToList())
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
					foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						Type t = f.FieldType;
						if (f.GetValue(m) != null || Engine.LeaveNull.Contains(f.DeclaringType.Name + "." + f.Name) || t.IsAbstract || !(t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))) continue;
						if (t.Assembly != typeof(Engine).Assembly || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) continue;
						GameObject child = new GameObject(f.Name);
						child.transform.parent = g.transform;
						child.transform.localPosition = Vector3.zero;
						if (t == typeof(GameObject)) { f.SetValue(m, child); continue; }
						if (t == typeof(Transform)) { f.SetValue(m, child.transform); continue; }
						if (t.Name == "UICamera") child.AddComponent(typeof(Camera));
						f.SetValue(m, child.AddComponent(t));
					}
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float time, deltaTime = Engine.FrameTime, timeScale = 1;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName = "";
		// The device's language is the machine's own UI language (on Linux set by LANG).
		public static SystemLanguage systemLanguage
		{
			// Only Chinese or English comes back here; Unity reports the device's actual language
			// from its many SystemLanguage values.
			get { return System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English; }
		}
		public static void LoadLevel(string name) { Debug.Log("LoadLevel " + name); Engine.LoadLevel(name); }
		/// <summary>
		/// Only logged here; Unity opens the URL in the device's browser or in the app that handles
		/// it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		/// <summary>
		/// A path with nothing behind it still yields an object here: a prefab built by the host, a
		/// placeholder named after the last part of the path, or a fresh instance; Unity returns
		/// null when no resource exists at the path.
		/// </summary>
		public static Object Load(string path) { return Engine.LoadAsset(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Engine.LoadAsset(path, typeof(T)); }
		/// <summary>
		/// Does nothing here; Unity unloads the assets that nothing references any more.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}
}
