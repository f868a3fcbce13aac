// Reply of logic.friendHandler.sendInvite.
public class FriendsInviteReply
{
	public FriendsInviteReply ()
	{
	}
}
