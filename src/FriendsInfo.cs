// One player of logic.friendHandler.searchFriend.
public class FriendsInfo
{
	public FriendsInfo ()
	{
	}
}
