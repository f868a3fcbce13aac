// Reply of logic.factionHandler.prepareFactionBattle.
public class FactionBattlePrepareData
{
	public FactionBattlePrepareData ()
	{
	}
}
