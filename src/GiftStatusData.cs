// Status reply of logic.giftHandler.everydaySign, signedSupplement and logic.banHandler.recoverBan; nothing reads its fields.
public class GiftStatusData
{
	public GiftStatusData ()
	{
	}
}
