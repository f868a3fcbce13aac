// Reply of logic.signHandler.getPlayerSignInfo.
public class SignInfoData
{
	public SignInfoData ()
	{
	}
}
