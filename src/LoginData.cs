// Reply of connector.entryHandler.enter: status 1 is a success and carries the player.
public class LoginData
{
	public LoginData ()
	{
	}

	public int status;
	public string token;
	public Player player;
}
