// Reply of connector.entryHandler.setNewPassword.
public class SetPasswordData
{
	public SetPasswordData ()
	{
	}
}
