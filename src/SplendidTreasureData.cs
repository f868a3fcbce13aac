// Splendid treasure config.
public class SplendidTreasureData
{
	public SplendidTreasureData ()
	{
	}
}
