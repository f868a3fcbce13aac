// Gift granted on a level-up during a battle or a sweep: the same contents as a market purchase.
public class BoxGiftData : BuyResData
{
	public BoxGiftData ()
	{
	}
}
