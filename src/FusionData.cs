// Fusion pieces of one symbol and their count.
public class FusionData
{
	public FusionData ()
	{
	}

	public int symbol;
	public int count;

	public FusionData Clone ()
	{
		FusionData data = new FusionData ();
		data.symbol = symbol;
		data.count = count;
		return data;
	}
}
