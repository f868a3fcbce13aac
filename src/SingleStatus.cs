// Status reply of logic.feedBackHandler.saveFeedBacks and connector.entryHandler.checkUserName; nothing reads its fields.
public class SingleStatus
{
	public SingleStatus ()
	{
	}
}
