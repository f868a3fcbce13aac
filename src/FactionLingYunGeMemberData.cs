// One member of logic.factionHandler.getFactionMemberList.
public class FactionLingYunGeMemberData
{
	public FactionLingYunGeMemberData ()
	{
	}
}
