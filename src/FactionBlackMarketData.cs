// One goods item of logic.factionHandler.getFactionMarket.
public class FactionBlackMarketData
{
	public FactionBlackMarketData ()
	{
	}
}
