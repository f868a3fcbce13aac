// Reply of logic.pvpHandler.resetPVPTimes.
public class ResetBattleTimes
{
	public ResetBattleTimes ()
	{
	}
}
