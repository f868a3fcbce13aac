// Reply of logic.knapsackHandler.expandPackage.
public class PackageExpansionResult
{
	public PackageExpansionResult ()
	{
	}
}
