// Sign-in award of one month.
public class GiftMonthAwardData
{
	public GiftMonthAwardData ()
	{
	}

	public int month;
}
