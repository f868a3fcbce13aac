// Reply of logic.friendHandler.receiveFriendGift and batchReceive.
public class FriendReceiveGift
{
	public FriendReceiveGift ()
	{
	}
}
