// How many of one market item the player has bought.
public class MarketBuyNum
{
	public MarketBuyNum ()
	{
	}

	public int symbol;
	public int amount;
}
