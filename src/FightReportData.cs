// One report of logic.pvpHandler.getFightReport.
public class FightReportData
{
	public FightReportData ()
	{
	}
}
