// Package capacities.
public class PackageData
{
	public PackageData ()
	{
	}

	/// <summary>
	/// Capacity of each package, one field each: cards, sutras and props.
	/// </summary>
	public int cardTotal;
	public int sutraTotal;
	public int propsTotal;
}
