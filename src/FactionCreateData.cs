// Reply of logic.factionHandler.createFaction.
public class FactionCreateData
{
	public FactionCreateData ()
	{
	}
}
