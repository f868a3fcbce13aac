// Reward package of the task gifts and the faction shops.
public class GiftAwardPackageData
{
	public GiftAwardPackageData ()
	{
	}
}
