// Reply of connector.entryHandler.registerUser.
public class RegisterData
{
	public RegisterData ()
	{
	}
}
