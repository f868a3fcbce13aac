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
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.FullName;
			Object o;
			if (!cache.TryGetValue(key, out o) || o.destroyed) cache[key] = o = Placeholder(Path.GetFileName(path), systemTypeInstance);
			return o;
		}
		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }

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

	/// A placeholder bundle: it holds whatever is asked of it (blank placeholders), and TextAssets registered in Engine.bundleTextAssets.
	public sealed class AssetBundle : Object
	{
		internal byte[] data;
		readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		public static AssetBundle CreateFromFile(string path)
		{
			return File.Exists(path) ? new AssetBundle { data = File.ReadAllBytes(path), name = Path.GetFileNameWithoutExtension(path) } : null;
		}
		public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return new AssetBundle { data = binary }; }
		public Object mainAsset { get { return Load(name, typeof(GameObject)); } }
		public bool Contains(string name) { return true; }
		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			string key = name + "|" + type.FullName;
			Object o;
			if (loaded.TryGetValue(key, out o) && !o.destroyed) return o;
			byte[] bytes;
			if (type == typeof(TextAsset) && Engine.bundleTextAssets.TryGetValue(name, out bytes)) o = new TextAsset { bytesData = bytes, name = name };
			else o = Resources.Placeholder(name, type);
			loaded[key] = o;
			return o;
		}
		public Object[] LoadAll() { return new Object[] { mainAsset }; }
		public Object[] LoadAll(Type type) { return new Object[] { Load(name, type) }; }
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in loaded.Values) Object.DestroyImmediate(o);
			loaded.Clear();
		}
	}

	public class TextAsset : Object
	{
		internal byte[] bytesData = new byte[0];
		public TextAsset() { }
		public TextAsset(string text) { bytesData = Encoding.UTF8.GetBytes(text); }
		public TextAsset(byte[] bytes) { bytesData = bytes; }
		public string text { get { return WWW.Utf8(bytesData); } }
		public byte[] bytes { get { return bytesData; } }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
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

		internal static string Utf8(byte[] b)
		{
			if (b == null) return "";
			int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
			return Encoding.UTF8.GetString(b, skip, b.Length - skip);
		}
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public float uploadProgress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? err : null; } }
		public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
		public string text { get { return done ? Utf8(data) : ""; } }
		public int bytesDownloaded { get { return done && data != null ? data.Length : 0; } }
		public int size { get { return bytesDownloaded; } }
		public AssetBundle assetBundle
		{
			get
			{
				if (!done || err != null) return null;
				if ((object)bundle == null)
				{
					string file = url.Split('?')[0];
					bundle = new AssetBundle { data = data, name = Path.GetFileNameWithoutExtension(file) };
				}
				return bundle;
			}
		}
		public Texture2D texture { get { return new Texture2D(2, 2); } }
		public void LoadImageIntoTexture(Texture2D tex) { }
		public void Dispose() { }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public int width { get; set; } = 2;
		public int height { get; set; } = 2;
		public FilterMode filterMode { get; set; }
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; }
	}

	public class Texture2D : Texture
	{
		/// A 1x1 PNG, for EncodeToPNG and Application.CaptureScreenshot.
		internal static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
		public TextureFormat format { get; private set; }
		Texture2D() : this(2, 2) { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; this.format = format; }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public void Compress(bool highQuality) { }
		public byte[] EncodeToPNG() { return (byte[])BlankPng.Clone(); }
		public bool LoadImage(byte[] data) { return true; }
		public bool Resize(int w, int h) { width = w; height = h; return true; }
		public Color GetPixel(int x, int y) { return Color.clear; }
		public void SetPixel(int x, int y, Color c) { }
	}

	public sealed class Shader : Object
	{
		Shader() { }
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	/// Keeps the values set on it; a placeholder material has every property.
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; props = new Dictionary<string, object>(source.props); name = source.name; }
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 3000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return Get("_MainTex@scale", Vector2.one); } set { props["_MainTex@scale"] = value; } }
		T Get<T>(string key, T fallback) { object v; return props.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
		public bool HasProperty(string propertyName) { return true; }
		public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
		public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
		public void SetColor(string propertyName, Color value) { props[propertyName] = value; }
		public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
		public void SetVector(string propertyName, Vector4 value) { props[propertyName] = value; }
		public void SetTexture(string propertyName, Texture value) { props[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
		public void SetTextureOffset(string propertyName, Vector2 offset) { props[propertyName + "@offset"] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "@offset", Vector2.zero); }
	}

	public sealed class Sprite : Object
	{
		Sprite() { }
		public Rect rect { get; internal set; }
		public Texture2D texture { get; internal set; }
	}
	public class Font : Object { public Material material { get; set; } }
	public sealed class AudioClip : Object { AudioClip() { } public float length { get { return 0f; } } }

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get { if ((object)mat == null) mat = new Material((Shader)null) { name = name + " (Instance)" }; return mat; } set { mat = value; } }
		public Material sharedMaterial { get { return material; } set { mat = value; } }
		public Material[] materials { get { return new[] { material }; } set { mat = value.Length > 0 ? value[0] : null; } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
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
		public bool isTrigger { get; set; }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	/// Keeps the values set on it; Camera.main is the first active enabled camera tagged "MainCamera".
	public sealed class Camera : Behaviour
	{
		float aspectSet = -1f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight); } }
		public float aspect { get { return aspectSet > 0 ? aspectSet : (float)pixelWidth / pixelHeight; } set { aspectSet = value; } }
		public void ResetAspect() { aspectSet = -1f; }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects) if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.camera; if (c != null && c.enabled) return c; }
				return null;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return Array.ConvertAll(FindObjectsOfType(typeof(Camera)), o => (Camera)o); } }
		// Orthographic mapping around the camera's position (no projection is rebuilt).
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return transform.TransformPoint(new Vector3((p.x / pixelWidth - 0.5f) * 2f * orthographicSize * aspect, (p.y / pixelHeight - 0.5f) * 2f * orthographicSize, p.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			return new Vector3((l.x / (2f * orthographicSize * aspect) + 0.5f) * pixelWidth, (l.y / (2f * orthographicSize) + 0.5f) * pixelHeight, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z)); }
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z); }
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z); }
	}

	/// No sound output: Play sets isPlaying, Stop clears it.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }
		public float time { get; set; }
		public void Play() { isPlaying = (object)clip != null; }
		public void Play(ulong delay) { Play(); }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	/// Records the last state played.
	public sealed class Animator : Behaviour
	{
		public string lastPlayedState { get; private set; }
		public float playbackTime { get; set; }
		public float speed { get; set; } = 1f;
		public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
		public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }
		public void Play(string stateName, int layer, float normalizedTime) { lastPlayedState = stateName; }
		public void StopPlayback() { }
		public void StartPlayback() { }
		public void StopRecording() { }
	}
	public sealed class Animation : Behaviour
	{
		public string lastPlayed { get; private set; }
		public bool isPlaying { get; private set; }
		public bool playAutomatically { get; set; } = true;
		public bool Play() { isPlaying = true; return true; }
		public bool Play(string animation) { lastPlayed = animation; isPlaying = true; return true; }
		public void CrossFade(string animation) { Play(animation); }
		public bool IsPlaying(string name) { return isPlaying && lastPlayed == name; }
		public void Stop() { isPlaying = false; }
		public void Stop(string name) { isPlaying = false; }
		public void Rewind() { }
		public void Sample() { }
	}

	/// The Android side is not rebuilt: calls are logged and recorded in AndroidJavaObject.calls, and return default values.
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> calls = new List<string>();
		internal readonly string className;
		internal AndroidJavaObject(string className, bool isClass) { this.className = className; }
		public AndroidJavaObject(string className, params object[] args) { this.className = className; Record("<init>", args); }
		internal void Record(string member, object[] args)
		{
			string line = className + "." + member + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a is AndroidJavaObject ? ((AndroidJavaObject)a).className : a.ToString())) + ")";
			lock (calls) calls.Add(line);
			Debug.Log("AndroidJava: " + line);
		}
		static T Result<T>(string className) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className, true) : default(T); }
		public void Call(string methodName, params object[] args) { Record(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { Record(methodName, args); return default(T); }
		public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { Record(methodName, args); return default(T); }
		public T Get<T>(string fieldName) { Record("Get", new object[] { fieldName }); return Result<T>(className + "." + fieldName); }
		public T GetStatic<T>(string fieldName) { Record("GetStatic", new object[] { fieldName }); return Result<T>(className + "." + fieldName); }
		public void Set<T>(string fieldName, T val) { Record("Set", new object[] { fieldName, val }); }
		public void SetStatic<T>(string fieldName, T val) { Record("SetStatic", new object[] { fieldName, val }); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is used (a using line in BattleCard.cs).
	internal static class SceneManagementNamespace { }
}
