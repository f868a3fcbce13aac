// One item of logic.pvpHandler.getPVPMarketList.
public class ExchangeData
{
	public ExchangeData ()
	{
	}
}
