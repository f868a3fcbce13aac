// Reply of logic.pvpHandler.getPVPList.
public class ChallengeListData
{
	public ChallengeListData ()
	{
	}
}
