// Reply of connector.entryHandler.bindPhone, and of setNewPassword as FindPassword reads it.
public class BindPhoneData
{
	public BindPhoneData ()
	{
	}
}
