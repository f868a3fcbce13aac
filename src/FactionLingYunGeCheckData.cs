// One entry of logic.factionHandler.getFactionAuditList.
public class FactionLingYunGeCheckData
{
	public FactionLingYunGeCheckData ()
	{
	}
}
