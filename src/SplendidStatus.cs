// Status of one splendid activity type; non-zero shows the tip.
public class SplendidStatus
{
	public SplendidStatus ()
	{
	}

	public int type;
	public int status;
}
