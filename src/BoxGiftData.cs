// Gift granted on a level-up during a battle or a sweep.
public class BoxGiftData
{
	public BoxGiftData ()
	{
	}
}
