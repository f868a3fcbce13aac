// Reply of logic.factionHandler.getFactionList and searchFactionByName.
public class FactionListItemData
{
	public FactionListItemData ()
	{
	}
}
