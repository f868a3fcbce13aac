// One entry of logic.factionHandler.getEncourageRanking.
public class FactionEncourageRankData
{
	public FactionEncourageRankData ()
	{
	}
}
