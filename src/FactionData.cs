// The player's faction (FactionDataManager).
public class FactionData
{
	public FactionData ()
	{
	}

	public int factionId;
}
