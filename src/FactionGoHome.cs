// Reply of logic.factionHandler.getFactionHome.
public class FactionGoHome
{
	public FactionGoHome ()
	{
	}
}
