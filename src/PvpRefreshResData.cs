// Reply of logic.pvpHandler.refreshMarketList.
public class PvpRefreshResData
{
	public PvpRefreshResData ()
	{
	}
}
