// One entry of logic.friendHandler.getInviteeList.
public class FriendListItemData
{
	public FriendListItemData ()
	{
	}
}
