using UnityEngine;

/// <summary>
/// The game's logger: writes through Unity's Debug while isDebug is true (the remote config sets it).
/// </summary>
public static class GLogger {
	public static bool isDebug = true;

	public static void Log(object message) {
		if(isDebug) {
			Debug.Log(message);
		}
	}

	public static void LogError(object message) {
		if(isDebug) {
			Debug.LogError(message);
		}
	}

	public static void LogWarning(object message) {
		if(isDebug) {
			Debug.LogWarning(message);
		}
	}
}
