// The onKicked push.
public class LoginStatus
{
	public LoginStatus ()
	{
	}

	public int status;
}
