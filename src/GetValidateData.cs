// Reply of connector.entryHandler.sendAuthCode and validateCode.
public class GetValidateData
{
	public GetValidateData ()
	{
	}
}
