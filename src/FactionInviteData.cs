// One invitation of logic.factionHandler.getInviteFactionList.
public class FactionInviteData
{
	public FactionInviteData ()
	{
	}
}
