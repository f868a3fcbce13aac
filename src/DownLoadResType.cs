/// <summary>
/// Bundle config symbols for BundleManager.LoadAsset.
/// </summary>
public class DownLoadResType
{
    // Full-screen card images; ActivityGiveStoneView loads the same images with symbol 1.
    public const int CARD_FULLSCREEN_TYPE = 1;
}
