using System.Collections.Generic;

// Goods of a market purchase, put into the package by MarketDataManager.
public class BuyResData
{
	public BuyResData ()
	{
	}

	public List<Card> cards;
	public List<Sutra> sutras;
	public List<PropData> props;
	public List<FusionData> fusions;
}
