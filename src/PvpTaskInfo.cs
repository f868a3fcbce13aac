// One task of logic.pvpHandler.getPVPTask.
public class PvpTaskInfo
{
	public PvpTaskInfo ()
	{
	}
}
