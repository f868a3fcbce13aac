// Reply of logic.factionHandler.resetBattle.
public class FactionBattleMapResetData
{
	public FactionBattleMapResetData ()
	{
	}
}
