// One entry of logic.pvpHandler.getPVPRankList.
public class RankItemData
{
	public RankItemData ()
	{
	}
}
