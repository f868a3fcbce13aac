// Reward reply of the gift, box, mail and recycle requests.
public class OpenBoxGift
{
	public OpenBoxGift ()
	{
	}
}
