// Reply of logic.knapsackHandler.getSutras.
public class Sutras
{
	public Sutras ()
	{
	}
}
