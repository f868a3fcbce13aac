// Reply of logic.marketHandler.buyCommodity: the goods bought and the soul stone left.
public class BuyMarketGoodsResData
{
	public BuyMarketGoodsResData ()
	{
	}

	public BuyResData goodsInfo;
	public int soulStone;
}
