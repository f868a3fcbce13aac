// Reply of logic.pvpHandler.buyGoods.
public class BuyGoodsResData
{
	public BuyGoodsResData ()
	{
	}
}
