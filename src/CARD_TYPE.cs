/// <summary>
/// PackageIcon.ResetIcon type (1 card, 2 sutra, as FusionType; 3 prop).
/// </summary>
public enum CARD_TYPE
{
    CARD = 1,
    SUTRA = 2,
    PROP = 3,
}
