// Reply of logic.synthesizeHandler.synthesize.
public class SynthesizeResultData
{
	public SynthesizeResultData ()
	{
	}
}
