// The onKicked push; nothing reads its fields.
public class LoginStatus
{
	public LoginStatus ()
	{
	}
}
