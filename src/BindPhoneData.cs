// Reply of connector.entryHandler.bindPhone and registerUser.
public class BindPhoneData
{
	public BindPhoneData ()
	{
	}
}
