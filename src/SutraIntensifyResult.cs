// Reply of logic.sutraHandler.sutraIntensify.
public class SutraIntensifyResult
{
	public SutraIntensifyResult ()
	{
	}
}
