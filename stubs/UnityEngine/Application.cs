// Stand-in for the Unity engine (UnityEngine): Application, PlayerPrefs, Screen, SystemInfo, Input and their enums.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum TouchPhase { Began, Moved }

	public static class Application
	{
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.persistentDataPath); return Engine.persistentDataPath; } }
		public static string streamingAssetsPath { get { return Engine.streamingAssetsPath; } }
		public static string dataPath { get { return Engine.dataPath; } }
		/// <summary>
		/// Always true in this stub, whereas Unity gives false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static NetworkReachability internetReachability { get { return Engine.internetReachability; } }
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate { get; set; } = -1;

		// A level loads at the end of this frame (LoadLevel) or of the next one (LoadLevelAsync).
		public static void LoadLevel(string name) { Engine.pendingLevel = name; Engine.pendingLevelOp = null; Engine.pendingLevelFrame = Time.frameCount; }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.pendingLevel = levelName;
			Engine.pendingLevelOp = op;
			Engine.pendingLevelFrame = Time.frameCount + 1;
			return op;
		}
		public static void Quit() { Engine.quitRequested = true; }
		/// <summary>
		/// This stub only logs and records the URL, where Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); Engine.openedUrls.Add(url); }
	}

	/// Kept in memory and written to PlayerPrefs.json under persistentDataPath on every change.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, JsonElement> prefs;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		static Dictionary<string, JsonElement> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
				return prefs;
			}
		}
		static void Set(string key, object value) { Prefs[key] = JsonSerializer.SerializeToElement(value); Save(); }
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			JsonElement e; int v;
			return Prefs.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out v) ? v : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			JsonElement e;
			return Prefs.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640 in this stub, unlike Unity, which gives the current screen or window
		/// size in pixels.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// These are fixed strings in this stub, whereas Unity reads them from the device.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return "standin-device-0001"; } }
		public static string deviceModel { get { return "StandIn Device"; } }
		public static string operatingSystem { get { return "Android OS 4.4.2 / API-19"; } }
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// No input device: there are no touches.
	public static class Input
	{
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index", "no touches: no input device here"); }
	}
}
