// Reply of logic.factionHandler.getBattleRanking.
public class FactionMapPassListData
{
	public FactionMapPassListData ()
	{
	}
}
