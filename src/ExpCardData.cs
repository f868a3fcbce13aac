// Experience cards of one symbol and their count.
public class ExpCardData
{
	public ExpCardData ()
	{
	}

	public ExpCardData (int symbol, int count)
	{
		this.symbol = symbol;
		this.count = count;
	}

	public int symbol;
	public int count;
}
