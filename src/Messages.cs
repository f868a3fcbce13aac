// One mail; status 0 is unread.
public class Messages
{
	public Messages ()
	{
	}

	public int mailId;
	public int status;
}
