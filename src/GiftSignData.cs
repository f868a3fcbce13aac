// Reply of logic.giftHandler.getPlayerSign.
public class GiftSignData
{
	public GiftSignData ()
	{
	}
}
