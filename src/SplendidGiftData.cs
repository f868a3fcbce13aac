// Splendid gift config.
public class SplendidGiftData
{
	public SplendidGiftData ()
	{
	}
}
