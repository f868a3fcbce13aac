// Status reply of logic.feedBackHandler.saveFeedBacks and connector.entryHandler.checkUserName.
public class SingleStatus
{
	public SingleStatus ()
	{
	}

	public int status;
}
