// One area of logic.factionHandler.getFactionBattleArea.
public class FactionBattleAreaData
{
	public FactionBattleAreaData ()
	{
	}

	public int symbol;
}
