// Reply of the knapsack sale requests.
public class SaleResult
{
	public SaleResult ()
	{
	}
}
