// Status reply of logic.giftHandler.everydaySign, signedSupplement and logic.banHandler.recoverBan.
public class GiftStatusData
{
	public GiftStatusData ()
	{
	}

	public int status;
}
