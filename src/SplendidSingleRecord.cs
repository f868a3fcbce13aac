// Status of one award tier: 3 received, 2 can be received.
public class SplendidSingleRecord
{
	public SplendidSingleRecord ()
	{
	}

	public int id;
	public int status;
}
