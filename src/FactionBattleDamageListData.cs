// Reply of logic.factionHandler.getInnerDamageRanking.
public class FactionBattleDamageListData
{
	public FactionBattleDamageListData ()
	{
	}
}
