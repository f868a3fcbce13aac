// Stand-in for the Unity engine (UnityEngine): the player loop (Engine), coroutines, Time and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// Entry points of the stand-in for the start and the tests: the player loop, scenes and settings.
	public static class Engine
	{
		internal class InvokeEntry { public MonoBehaviour owner; public string method; public float due, rate; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methodCache = new Dictionary<(Type, string, bool), MethodInfo>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingLevelOp;
		internal static int pendingLevelFrame;

		/// Fixed length of a frame in seconds (Time.deltaTime = frameTime * Time.timeScale).
		internal const float frameTime = 1f / 30f;
		/// Set by Application.Quit; Run stops there.
		public static bool quitRequested;
		/// Scene builders by level name, run by Application.LoadLevel/LoadLevelAsync.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// URLs given to Application.OpenURL.
		public static readonly List<string> openedUrls = new List<string>();
		/// Host name -> "127.0.0.1:port" for WWW; filled from UNITY_HOST_MAP ("host=127.0.0.1:port;...").
		public static readonly Dictionary<string, string> hostMap = new Dictionary<string, string>();
		public static string persistentDataPath = PathSetting("UNITY_PERSISTENT_DATA_PATH", "PersistentData");
		public static string streamingAssetsPath = PathSetting("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets");
		public static string dataPath = PathSetting("UNITY_DATA_PATH", "Data");
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		static Engine()
		{
			string map = Environment.GetEnvironmentVariable("UNITY_HOST_MAP");
			if (!string.IsNullOrEmpty(map))
				foreach (string pair in map.Split(';'))
				{
					int eq = pair.IndexOf('=');
					if (eq > 0) hostMap[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
				}
		}
		static string PathSetting(string env, string folder)
		{
			string v = Environment.GetEnvironmentVariable(env);
			return System.IO.Path.GetFullPath(string.IsNullOrEmpty(v) ? folder : v);
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		/// Places an asset at a Resources path, so that untyped and typed loads of it give this asset (assets are not written).
		public static void PutAsset(string path, Object asset)
		{
			Resources.cache[path + "|" + typeof(Object).FullName] = asset;
			Resources.cache[path + "|" + asset.GetType().FullName] = asset;
		}

		/// Runs one frame: Start, Update, coroutines, Invoke, LateUpdate, end-of-frame coroutines, destroys, level load.
		public static void Step()
		{
			WWW.WaitInflight();
			Time.frameCount++;
			// Every frame lasts the same 1/30 s here, so deltaTime depends only on timeScale; in
			// Unity it follows the real time between frames.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			// Advances by the fixed frame length, not by wall-clock time as in Unity.
			Time.realtimeSinceStartup += frameTime;
			MonoBehaviour[] snap = behaviours.ToArray();
			foreach (MonoBehaviour b in snap)
				if (Runs(b) && !b.started) { b.started = true; Message(b, "Start"); }
			foreach (MonoBehaviour b in snap) if (Runs(b) && b.started) Message(b, "Update");
			RunCoroutines(false);
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.due > Time.time || !invokes.Contains(e)) continue;
				if (e.rate >= 0) e.due += Math.Max(e.rate, 1e-4f); else invokes.Remove(e);
				if (e.owner.destroyed) { invokes.Remove(e); continue; }
				Message(e.owner, e.method);
			}
			foreach (MonoBehaviour b in snap) if (Runs(b) && b.started) Message(b, "LateUpdate");
			RunCoroutines(true);
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
			if (pendingLevel != null && Time.frameCount >= pendingLevelFrame) LoadLevelNow();
		}
		public static void RunFrames(int n) { for (int i = 0; i < n; i++) Step(); }
		/// Steps until cond() holds (checked before each frame); false if maxFrames ran out first.
		public static bool RunUntil(Func<bool> cond, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (cond()) return true;
				Step();
			}
			return cond();
		}
		/// Steps until Application.Quit or maxFrames; returns the number of frames run.
		public static int Run(int maxFrames)
		{
			int i = 0;
			while (!quitRequested && i < maxFrames) { Step(); i++; }
			return i;
		}

		/// Forgets every object and all loop state (time, scenes, coroutines, PlayerPrefs cache, quit flag) between tests.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			scenes.Clear(); openedUrls.Clear(); Resources.cache.Clear(); AndroidJavaObject.calls.Clear();
			pendingLevel = null; pendingLevelOp = null; quitRequested = false;
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0; Time.timeScale = 1f;
			Application.loadedLevelName = ""; Application.targetFrameRate = -1;
			PlayerPrefs.prefs = null;
			Random.rng = new System.Random(0);
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		internal static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.awoken && b.go.runs; }

		// ---- messages ----
		internal static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			MethodInfo found;
			lock (methodCache)
			{
				if (methodCache.TryGetValue(key, out found)) return found;
				for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					MethodInfo zero = null, one = null;
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.IsGenericMethodDefinition) continue;
						int n = m.GetParameters().Length;
						if (n == 0) zero = m; else if (n == 1) one = m;
					}
					found = withArg ? one ?? zero : zero ?? one;
				}
				methodCache[key] = found;
			}
			return found;
		}
		internal static object Message(Component c, string name) { return Message(c, name, null, false); }
		/// Calls a message by name (public or private); an exception is logged and swallowed; an IEnumerator result runs as a coroutine.
		internal static object Message(Component c, string name, object arg, bool withArg)
		{
			MethodInfo m = FindMethod(c.GetType(), name, withArg);
			if (m == null) return null;
			object r = null;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				r = m.Invoke(c, ps.Length == 0 ? null : new object[] { withArg ? arg : (ps[0].HasDefaultValue ? ps[0].DefaultValue : null) });
			}
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (Exception e) { LogException(e); }
			if (r is IEnumerator && (name == "Start" || name == "Awake" || name == "OnEnable") && c is MonoBehaviour)
				StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
			return r;
		}
		static void LogException(Exception e)
		{
			string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Debug.LogError(e.GetType().FullName + ": " + e.Message + " " + at);
		}

		internal static void AwakeAndEnable(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			if (mb.enabled && !mb.enableCalled && !mb.destroyed && mb.go.runs) { mb.enableCalled = true; Message(mb, "OnEnable"); }
		}
		internal static void Disable(MonoBehaviour mb)
		{
			if (mb.enableCalled) { mb.enableCalled = false; Message(mb, "OnDisable"); }
		}
		/// After a change of activeSelf or parent: Awake/OnEnable or OnDisable through the subtree whose state changed.
		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.runs;
			if (was == now) return;
			if (now) Activate(go); else Deactivate(go);
		}
		static void Activate(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour && !c.destroyed) AwakeAndEnable((MonoBehaviour)c);
			foreach (Transform t in go.transform.children.ToArray()) if (t.go.activeSelf && t.go.runs) Activate(t.go);
		}
		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null) continue;
				StopCoroutines(mb);
				Disable(mb);
			}
			foreach (Transform t in go.transform.children.ToArray()) if (t.go.activeSelf) Deactivate(t.go);
		}

		// ---- destroy ----
		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			GameObject go = o as GameObject;
			if ((object)go != null)
			{
				foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.go);
				for (int i = go.components.Count - 1; i > 0; i--) DestroyComponent(go.components[i]);
				go.destroyed = true;
				go.transform.destroyed = true;
				if ((object)go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (o is Component) DestroyComponent((Component)o);
			else o.destroyed = true;
		}
		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null)
			{
				Disable(mb);
				if (mb.awoken) Message(mb, "OnDestroy");
				StopCoroutines(mb);
				invokes.RemoveAll(e => e.owner == (object)mb);
				behaviours.Remove(mb);
			}
			c.destroyed = true;
			c.go.components.Remove(c);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.go.runs)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner == (object)owner) { c.done = true; coroutines.Remove(c); }
		}
		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more || c.done) { c.done = true; coroutines.Remove(c); return; }
			object y = c.routine.Current;
			c.wait = y;
			c.resumeFrame = Time.frameCount + 1;
			c.resumeTime = 0f;
			c.endOfFrame = y is WaitForEndOfFrame;
			if (y is WaitForSeconds) c.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is IEnumerator) c.wait = StartCoroutine(c.owner, (IEnumerator)y);
		}
		static bool Ready(Coroutine c)
		{
			if (Time.frameCount < c.resumeFrame || Time.time < c.resumeTime) return false;
			object w = c.wait;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return true;
		}
		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.endOfFrame != endOfFrame) continue;
				if (c.owner.destroyed) { c.done = true; coroutines.Remove(c); continue; }
				if (endOfFrame || Ready(c)) Advance(c);
			}
		}

		// ---- instantiate and placeholders ----
		internal static Object Clone(Object original)
		{
			Component comp = original as Component;
			GameObject src = (object)comp != null ? comp.go : original as GameObject;
			if ((object)src == null)
			{
				Object o = original.CloneShallow();
				o.name = original.name + "(Clone)";
				return o;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map) if (kv.Value is Component && !(kv.Value is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			Register(copy);
			if (copy.runs) Activate(copy);
			return (object)comp != null ? map[comp] : copy;
		}
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name, false);
			g.activeSelfFlag = src.activeSelfFlag; g.layer = src.layer; g.tag = src.tag; g.isPlaceholder = src.isPlaceholder;
			map[src] = g; map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				map[c] = n;
				if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
			}
			foreach (Transform t in src.transform.children) CloneTree(t.go, map).transform.SetParent(g.transform, false);
			return g;
		}
		static void Register(GameObject g)
		{
			g.inScene = true;
			objects.Add(g);
			foreach (Component c in g.components) if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			foreach (Transform t in g.transform.children) Register(t.go);
		}
		/// Copies what Unity serializes (public fields of serializable types), mapping references inside the copied tree.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
					Type ft = f.FieldType;
					object v = f.GetValue(from);
					if (v is Object) { Object m; if (map.TryGetValue((Object)v, out m)) v = m; }
					else if (v is IList && (ft.IsArray || ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
					{
						IList l = ft.IsArray ? (IList)((Array)v).Clone() : (IList)Activator.CreateInstance(ft, v);
						for (int i = 0; i < l.Count; i++) { Object m; if (l[i] is Object && map.TryGetValue((Object)l[i], out m)) l[i] = m; }
						v = l;
					}
					else if (v != null && !ft.IsValueType && ft != typeof(string) && !ft.IsDefined(typeof(SerializableAttribute), false)) continue;
					// An instance of a Serializable class is assigned by reference, so the
					// original and the clone share it, whereas Unity gives the clone its own copy.
					f.SetValue(to, v);
				}
		}

		internal static GameObject NewPlaceholder(string name, bool inScene)
		{
			return new GameObject(name, inScene) { isPlaceholder = true };
		}
		static int fillDepth;
		/// A component on a placeholder gets blank objects in its public GameObject/Component fields that are still null, and empty arrays/lists.
		internal static void FillPlaceholderFields(Component c)
		{
			if (fillDepth > 3) return;
			fillDepth++;
			try
			{
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					Type ft = f.FieldType;
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly || f.IsDefined(typeof(HideInInspector), true) || f.GetValue(c) != null) continue;
					if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract))
					{
						GameObject child = NewPlaceholder(f.Name, c.go.inScene);
						child.transform.SetParent(c.go.transform, false);
						f.SetValue(c, ft == typeof(GameObject) ? (object)child : ft == typeof(Transform) ? child.transform : child.AddComponent(ft));
					}
					// A prefab's serialized arrays and lists are never null: they come empty.
					else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				}
			}
			finally { fillDepth--; }
		}

		internal static Type FindType(string name)
		{
			Type found;
			lock (typeCache)
			{
				if (typeCache.TryGetValue(name, out found)) return found;
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					found = a.GetType(name, false);
					if (found == null)
						try { found = Array.Find(a.GetTypes(), t => t.Name == name && typeof(Component).IsAssignableFrom(t)); }
						catch (ReflectionTypeLoadException) { }
					if (found != null) break;
				}
				if (found != null) typeCache[name] = found;
			}
			return found;
		}

		// ---- levels ----
		static void LoadLevelNow()
		{
			string name = pendingLevel;
			AsyncOperation op = pendingLevelOp;
			pendingLevel = null; pendingLevelOp = null;
			foreach (GameObject go in objects.ToArray())
				if ((object)go.transform.parentT == null && !go.dontDestroy) DestroyNow(go);
			Application.loadedLevelName = name;
			Action build;
			// A name with no registered builder still unloads the scene and becomes
			// loadedLevelName, leaving an empty scene; Unity refuses to load a level it does not
			// know and keeps the current one.
			if (scenes.TryGetValue(name, out build))
				try { build(); } catch (Exception e) { LogException(e); }
			if (op != null) op.isDone = true;
			// Every behaviour gets 0 as the level index, where Unity passes the loaded level's
			// index.
			foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed) Message(b, "OnLevelWasLoaded", 0, true);
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int resumeFrame;
		internal float resumeTime;
		internal bool endOfFrame, done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Always the fixed frame length, where Unity measures the real time of the frame.
		/// </summary>
		public static float unscaledDeltaTime { get { return Engine.frameTime; } }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}
}
