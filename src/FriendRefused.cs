// The onFriend push: status 3 means the request was refused.
public class FriendRefused
{
	public FriendRefused ()
	{
	}

	public int status;
}
