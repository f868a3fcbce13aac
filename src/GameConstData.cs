/// <summary>
/// Constants of the data tables. ROLE_EVOLVED_EXPERIENCE and LEVEL_GIFT are ids of rows in the
/// constants table (same ids as GlobalConfig.SOUL_FORCE_MAX and GlobalConfig.LEVEL_GIFT_RULE);
/// the others are values of Prop columns.
/// </summary>
public class GameConstData
{
    // Prop.allowSell of a prop that can be sold.
    public const int CAN_SALE = 1;
    // Prop.type of a prop used from the package (value not given in src).
    public const int PROP_CAN_USE = 1;
    // Prop.type of a sprite skill prop (GlobalConfig.SPRITE_PROP_TYPE).
    public const int SPRITE_SKILL = 7;
    // Constants row: soul force cap, an int (GlobalConfig.SOUL_FORCE_MAX).
    public const int ROLE_EVOLVED_EXPERIENCE = 9;
    // Constants row: level gift tiers, a dyadic array (GlobalConfig.LEVEL_GIFT_RULE).
    public const int LEVEL_GIFT = 21;

    public enum NEW_PROP_SYMBOL
    {
        // Card drawing prop (GlobalConfig.PROPS_GET_CARD_SYMBOL).
        PROP_CARD_SCHEME = 31001,
    }

    // Same ids as SplendidType.YAOCHAN / JINYU / FUKE.
    public enum SplendidType
    {
        TYPE_YAO_CHAN = 5,
        TYPE_JING_YU = 6,
        TYPE_FU_KE = 7,
    }
}
