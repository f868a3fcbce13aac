/// <summary>
/// Plain property bag describing a bundle: two integer codes, name, asset prefix and description.
/// </summary>
public class BundleConfig
{
	public int symbol { get; set;}
	public int type { get; set;}
	public string bundleName { get; set;}
	public string assetPrefix { get; set;}

	public string desc { get; set;}
	public BundleConfig ()
	{
	}

}
public class BundleConst
{
	public const int SmallCards = 0;
	public const int CardShow = 1;
}
