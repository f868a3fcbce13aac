// Sign-in award of one day.
public class GiftAwardData
{
	public GiftAwardData ()
	{
	}

	public int day;
}
