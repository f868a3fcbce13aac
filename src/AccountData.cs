// Account info kept in the local file AccountInfo (see AccountDataManager).
public class AccountData
{
	public AccountData ()
	{
	}
}
