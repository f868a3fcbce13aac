/**
 * 属性表
 */
public class AttrAppendType
{
    /**
     * 固定数值
     */
    public const int FixedValueType = 1;

    /**
     * 百分比
     */
    public const int PercentType = 2;
}

/// <summary>
/// One row of the attribute table. GetDataType supplies a blank instance, and SetValue fills each
/// property from the query row by column name.
/// </summary>
public class AttrConfigData : GameData
{
    public AttrConfigData()
    {
    }

    /**
     * SYMBOL
     */
    public int attrId
    {
        get;
        set;
    }

    /**
     * 属性 (1 气血, 2攻击, 3物防, 4法防, 5命中, 6闪避, 7暴击, 8暴击倍数, 9破击)
     */
    public int attrKey
    {
        // Card.GetAttrAppend adds the bonus at index attrKey - 1 of a ten-slot array, so the key
        // must be between 1 and 10.
        get;
        set;
    }

    /**
     * 属性增幅
     */
    public int attrValue
    {
        get;
        set;
    }

    /**
     * 属性备注
     */
    public string attrDesc
    {
        get;
        set;
    }

    /**
     * 类型 (1 固定值， 2万分比)
     */
    public int attrType
    {
        // Card treats FixedValueType (1) as adding attrValue directly, and any other value as a
        // per-mille ratio of the base stat.
        get;
        set;
    }

    /**
     * 属性加成受用对象 (1 回合，槽位属性 2 灵犀链数)
     */
    public int addToType
    {
        // Compared with AddAttrType.CardType. A match scales the card's own stat, and anything
        // else sums the bonus over the card's sutras.
        get;
        set;
    }

    /**
     * 品阶
     */
    public int quality
    {
        get;
        set;
    }

    /**
     * 灵犀名
     */
    public string name
    {
        get;
        set;
    }

    /// <summary>
    /// Returns a new empty AttrConfigData, not this instance.
    /// </summary>
    public override GameData GetDataType()
    {
        return new AttrConfigData();
    }

    /// <summary>
    /// Column names match the property names exactly.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        attrId = GetInteger(qr, "attrId");
        attrKey = GetInteger(qr, "attrKey");
        attrValue = GetInteger(qr, "attrValue");
        attrDesc = GetString(qr, "attrDesc");
        attrType = GetInteger(qr, "attrType");
        addToType = GetInteger(qr, "addToType");
        quality = GetInteger(qr, "quality");
        name = GetString(qr, "name");
    }
}
