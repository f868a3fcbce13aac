/*
 * Forwards Log, LogError and LogWarning to GLogger, dropping every message while the public
 * isDebug flag is false.
 */
using UnityEngine;

public static class GLogger_bak {
	public static bool isDebug = true;

	public static void Log(object str) {
		if(!isDebug) {
			return;
		}
		GLogger.Log(str);
	}

	public static void LogError(object str) {
		if(!isDebug) {
			return;
		}
		GLogger.LogError(str);
	}

	public static void LogWarning(object str) {
		if(!isDebug) {
			return;
		}
		GLogger.LogWarning(str);
	}
}
