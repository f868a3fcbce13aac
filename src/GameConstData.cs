/// <summary>
/// Constants of the data tables: values of Prop columns and ids of rows in the constants table.
/// </summary>
public class GameConstData
{
    // Prop.allowSell of a prop that can be sold.
    public const int CAN_SALE = 1;
    // Prop.type of a prop used from the package (value not given in src).
    public const int PROP_CAN_USE = 1;
    public const int SPRITE_SKILL = GlobalConfig.SPRITE_PROP_TYPE;
    // Constants rows: the soul force cap (an int) and the level gift tiers (a dyadic array).
    public const int ROLE_EVOLVED_EXPERIENCE = GlobalConfig.SOUL_FORCE_MAX;
    public const int LEVEL_GIFT = GlobalConfig.LEVEL_GIFT_RULE;

    public enum NEW_PROP_SYMBOL
    {
        PROP_CARD_SCHEME = GlobalConfig.PROPS_GET_CARD_SYMBOL,
    }

    public enum SplendidType
    {
        TYPE_YAO_CHAN = global::SplendidType.YAOCHAN,
        TYPE_JING_YU = global::SplendidType.JINYU,
        TYPE_FU_KE = global::SplendidType.FUKE,
    }
}
