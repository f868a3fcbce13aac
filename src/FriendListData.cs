// Reply of logic.friendHandler.getFriendList.
public class FriendListData
{
	public FriendListData ()
	{
	}
}
