// Reply of logic.fusionHandler.fusionPieces.
public class FusionFinishData
{
	public FusionFinishData ()
	{
	}
}
