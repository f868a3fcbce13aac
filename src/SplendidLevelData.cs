// Splendid level gift config.
public class SplendidLevelData
{
	public SplendidLevelData ()
	{
	}
}
