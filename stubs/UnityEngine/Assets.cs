// Stand-in for the Unity engine (UnityEngine): assets (Resources, AssetBundle, WWW, textures, audio, ...), built-in components and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// Assets are not written: every load gives a blank placeholder of the asked type.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		/// <summary>
		/// Unity gives null when no asset exists at the path. This stub never does: for any path it
		/// caches and returns a blank placeholder of the asked type, and it makes a new one after
		/// the cached one is destroyed.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.FullName;
			Object o;
			if (!cache.TryGetValue(key, out o) || o.destroyed) cache[key] = o = Placeholder(Path.GetFileName(path), systemTypeInstance);
			return o;
		}
		/// <summary>
		/// Returns an operation that is already done and frees nothing, whereas Unity unloads
		/// unused assets asynchronously.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

		internal static Object Placeholder(string name, Type type)
		{
			if (type == null || type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Engine.NewPlaceholder(name, false);
				return typeof(Component).IsAssignableFrom(type) ? (Object)go.GetComponent(type) : go;
			}
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}

	/// A placeholder bundle: it holds whatever is asked of it (blank placeholders).
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		public static AssetBundle CreateFromFile(string path)
		{
			// Only checks that the file exists and names the bundle after it; unlike Unity, it
			// never reads the file's content.
			return File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null;
		}
		public Object mainAsset { get { return Load(name, typeof(GameObject)); } }
		/// <summary>
		/// Always true in this stub; Unity answers true only for assets the bundle actually holds.
		/// </summary>
		public bool Contains(string name) { return true; }
		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			string key = name + "|" + type.FullName;
			Object o;
			if (loaded.TryGetValue(key, out o) && !o.destroyed) return o;
			loaded[key] = o = Resources.Placeholder(name, type);
			return o;
		}
		public Object[] LoadAll() { return new Object[] { mainAsset }; }
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in loaded.Values) Object.DestroyImmediate(o);
			loaded.Clear();
		}
	}

	/// Assets are not written: a TextAsset holds no bytes.
	public class TextAsset : Object
	{
		/// <summary>
		/// Always an empty array here, while Unity gives the asset's content.
		/// </summary>
		public byte[] bytes { get { return new byte[0]; } }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public byte[] data
		{
			get
			{
				List<string> parts = fields.ConvertAll(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? ""));
				return Encoding.UTF8.GetBytes(string.Join("&", parts));
			}
		}
	}

	/// Files and file:// URLs are read from disk at once; http(s) goes through HttpClient, only to 127.0.0.1 (see Engine.hostMap).
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient(new SocketsHttpHandler { UseProxy = false });
		public readonly string url;
		volatile bool done;
		byte[] data;
		string err;
		AssetBundle bundle;

		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form.data) { }
		public WWW(string url, byte[] postData)
		{
			this.url = url;
			if (url.StartsWith("file://") || !url.Contains("://")) ReadFile(url.StartsWith("file://") ? url.Substring(7) : url);
			else Fetch(postData);
		}
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		void ReadFile(string path)
		{
			if (File.Exists(path)) data = File.ReadAllBytes(path);
			else err = "Couldn't open file " + path;
			done = true;
		}
		void Fetch(byte[] postData)
		{
			Uri uri;
			string target;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) { err = "Malformed URL: " + url; done = true; return; }
			if (Engine.hostMap.TryGetValue(uri.Host, out target)) target = "http://" + target + uri.PathAndQuery;
			else if (uri.Host == "127.0.0.1" || uri.Host == "localhost") target = url;
			else { err = "host not reachable here: " + uri.Host; done = true; return; }
			Task task = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage r;
					if (postData == null) r = await http.GetAsync(target);
					else
					{
						ByteArrayContent body = new ByteArrayContent(postData);
						body.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
						r = await http.PostAsync(target, body);
					}
					data = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception e) { err = e.Message; }
				done = true;
			});
			lock (inflight) inflight.Add(task);
		}
		static readonly List<Task> inflight = new List<Task>();
		/// Called at the start of each frame: requests made in earlier frames are complete by then, so runs repeat exactly.
		internal static void WaitInflight()
		{
			Task[] all;
			lock (inflight) { all = inflight.ToArray(); inflight.Clear(); }
			if (all.Length > 0) Task.WaitAll(all, TimeSpan.FromSeconds(30));
		}

		static string Utf8(byte[] b)
		{
			if (b == null) return "";
			int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
			return Encoding.UTF8.GetString(b, skip, b.Length - skip);
		}
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
		public string text { get { return done ? Utf8(data) : ""; } }
		public int bytesDownloaded { get { return done && data != null ? data.Length : 0; } }
		public AssetBundle assetBundle
		{
			get
			{
				if (!done || err != null) return null;
				if ((object)bundle == null)
				{
					string file = url.Split('?')[0];
					bundle = new AssetBundle { name = Path.GetFileNameWithoutExtension(file) };
				}
				return bundle;
			}
		}
		public void Dispose() { }
	}

	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }

	public class Texture : Object
	{
		public int width { get; set; } = 2;
		public int height { get; set; } = 2;
	}

	public class Texture2D : Texture
	{
		/// A 1x1 PNG, for EncodeToPNG.
		static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
		Texture2D() { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
		public void Compress(bool highQuality) { }
		/// <summary>
		/// Returns a copy of the same fixed image whatever the texture's size or pixels, unlike
		/// Unity, which encodes the texture.
		/// </summary>
		public byte[] EncodeToPNG() { return (byte[])BlankPng.Clone(); }
	}

	/// Keeps the values set on it; a placeholder material has every property.
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		internal Material() { }
		T Get<T>(string key, T fallback) { object v; return props.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
		/// <summary>
		/// Always true here; Unity checks the material's shader for the property.
		/// </summary>
		public bool HasProperty(string propertyName) { return true; }
		public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
		public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
		public void SetTextureOffset(string propertyName, Vector2 offset) { props[propertyName + "@offset"] = offset; }
	}

	public sealed class Sprite : Object { Sprite() { } }
	public sealed class AudioClip : Object { AudioClip() { } }

	public class Renderer : Component
	{
		Material mat;
		public Material material { get { if ((object)mat == null) mat = new Material { name = name + " (Instance)" }; return mat; } }
	}
	public class MeshRenderer : Renderer { }
	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>
		/// A zero-size box at the origin, whereas Unity gives the collider's world-space bounds.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds(Vector3.zero); } }
	}
	public sealed class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>
		/// Centered on the origin, not on the collider's world position as in Unity.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(Vector3.Scale(size, transform.lossyScale)); } }
	}

	/// A camera covers the whole screen at Unity's default size; Camera.main is the first active enabled camera tagged "MainCamera".
	public sealed class Camera : Behaviour
	{
		public bool orthographic { get; set; }
		/// <summary>
		/// Fixed at 5 and read-only, while Unity lets it be set.
		/// </summary>
		public float orthographicSize { get; } = 5f;
		public int pixelHeight { get { return Screen.height; } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects) if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.camera; if (c != null && c.enabled) return c; }
				return null;
			}
		}
	}

	/// No sound output: Play sets isPlaying, Stop clears it.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// No clip ever ends here, so isPlaying stays true until Stop, even for a non-looping clip;
		/// Unity clears it when playback finishes.
		/// </summary>
		public void Play() { isPlaying = (object)clip != null; }
		public void Stop() { isPlaying = false; }
	}

	/// No animation is played.
	public sealed class Animator : Behaviour
	{
		public float playbackTime { get; set; }
		public void Play(string stateName) { }
		public void StopPlayback() { }
		public void StopRecording() { }
	}
	public sealed class Animation : Behaviour { }

	/// The Android side is not rebuilt: calls are logged and recorded in AndroidJavaObject.calls, and return default values.
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> calls = new List<string>();
		internal readonly string className;
		internal AndroidJavaObject(string className) { this.className = className; }
		internal void Record(string member, object[] args)
		{
			string line = className + "." + member + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a is AndroidJavaObject ? ((AndroidJavaObject)a).className : a.ToString())) + ")";
			lock (calls) calls.Add(line);
			Debug.Log("AndroidJava: " + line);
		}
		static T Result<T>(string className) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T); }
		public void Call(string methodName, params object[] args) { Record(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }
		public T GetStatic<T>(string fieldName) { Record("GetStatic", new object[] { fieldName }); return Result<T>(className + "." + fieldName); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is used (a using line in BattleCard.cs).
	internal static class SceneManagementNamespace { }
}
