// Reply of logic.factionHandler.getTanHeInfo.
public class TanHeData
{
	public TanHeData ()
	{
	}
}
