// Reply of logic.factionHandler.getBattleInstance.
public class FactionBattleMapData
{
	public FactionBattleMapData ()
	{
	}
}
