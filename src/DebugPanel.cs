/// <summary>
/// Debug output of the old resource updater (ResourceUpdate_bak); it goes to the log.
/// </summary>
public class DebugPanel {
	public static void debug(string msg) {
		GLogger.Log(msg);
	}
}
