// Status reply of the pill slot requests.
public class PillStatus
{
	public PillStatus ()
	{
	}

	public int status;
}
