// Reply of logic.sutraHandler.sutraRefine.
public class SutraRefineResult
{
	public SutraRefineResult ()
	{
	}
}
