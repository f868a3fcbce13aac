// Reply of logic.friendHandler.batchGive and giveSingleGift.
public class FriendSendGift
{
	public FriendSendGift ()
	{
	}
}
