// Reply of logic.marketHandler.enterDraw.
public class RandomGetCardData
{
	public RandomGetCardData ()
	{
	}
}
