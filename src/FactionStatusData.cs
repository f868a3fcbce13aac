// Status reply of the faction requests and of the faction dismiss / fire pushes.
public class FactionStatusData
{
	public FactionStatusData ()
	{
	}

	public int status;
}
