// Reply of logic.factionHandler.encourageBattle.
public class FactionEncourageData
{
	public FactionEncourageData ()
	{
	}
}
