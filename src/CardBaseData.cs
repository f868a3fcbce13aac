/*
 * Holds one card template row: identity, quality, base stats with per-level growth values, skills
 * and descriptive text. SetValue fills it from a SQLite row, and the level-up and evolution
 * calculators read the base and growth pairs to work out a card's stats at a given level.
 */
using System.Xml.Serialization;


public class CardBaseData : GameData
{
    /// <summary>
    /// Starts at 1 and SetValue never sets it, so it stays 1 for rows loaded from the table.
    /// </summary>
    public int level = 1;
    public CardBaseData()
    {
    }

    public int symbol
    {
        get;
        set;
    }

    public int mark
    {
        get;
        set;
    }

    public int resourceId
    {
        get;
        set;
    }

    /// <summary>
    /// Evolution looks up the next form by this card's mark together with a target quality taken
    /// from an evolution rule.
    /// </summary>
    public int quality
    {
        get;
        set;
    }

    /// <summary>
    /// Flat experience this card is worth when consumed; CardLevelUpCalculate.CalculateCardExp adds
    /// 60% of the card's accumulated exp to it.
    /// </summary>
    public int baseExp
    {
        get;
        set;
    }

    /// <summary>
    /// Value at level 1. With bloodLength it gives blood at level L as baseBlood + bloodLength * (L
    /// - 1); for example, 200 and 15 give 260 at level 5.
    /// </summary>
    public int baseBlood
    {
        get;
        set;
    }

    public int baseAtk
    {
        get;
        set;
    }

    public int basePhyDef
    {
        get;
        set;
    }

    public int baseMagicDef
    {
        get;
        set;
    }

    /// <summary>
    /// Hit and dodge rates are doubles read through GetDouble, while the crit values below are
    /// integers read through GetInteger.
    /// </summary>
    public double baseHitRate
    {
        get;
        set;
    }

    public double baseDodgeRate
    {
        get;
        set;
    }

    public double dodgeRateLength
    {
        get;
        set;
    }

    public int baseCritRate
    {
        get;
        set;
    }

    public int critRateLength
    {
        get;
        set;
    }

    public int baseOpposeCrit
    {
        get;
        set;
    }

    public double penetrate
    {
        get;
        set;
    }

    public double shield
    {
        get;
        set;
    }

    public string provenance
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public int vocation
    {
        get;
        set;
    }

    public string source
    {
        get;
        set;
    }

    public int normalSkill
    {
        get;
        set;
    }

    public int majorSkill
    {
        get;
        set;
    }

    public int specialSkill
    {
        get;
        set;
    }

    public int energyInit
    {
        get;
        set;
    }

    /// <summary>
    /// Per-level growth added once for each level above 1; atkLength, phyDefLength and
    /// magicDefLength work the same way for their base stats.
    /// </summary>
    public int bloodLength
    {
        get;
        set;
    }

    public int atkLength
    {
        get;
        set;
    }

    public int phyDefLength
    {
        get;
        set;
    }

    public int magicDefLength
    {
        get;
        set;
    }

    public string description
    {
        get;
        set;
    }

    public int talent
    {
        get;
        set;
    }

    public int slotNo
    {
        get;
        set;
    }

    public int dropSymbol
    {
        get;
        set;
    }

    public int price
    {
        get;
        set;
    }

    public int superposition
    {
        get;
        set;
    }
    public int baseCritMultiple
    {
        get;
        set;
    }
    public string exchangeDesc
    {
        get;
        set;
    }


    public override GameData GetDataType()
    {
        return new CardBaseData();
    }

    /// <summary>
    /// Each column is matched by name, so column order in the table does not matter. A missing
    /// integer or double column reads as 0, and a missing string column reads as null.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        mark = GetInteger(qr, "mark");
        resourceId = GetInteger(qr, "resourceId");
        quality = GetInteger(qr, "quality");
        baseExp = GetInteger(qr, "baseExp");
        baseBlood = GetInteger(qr, "baseBlood");
        baseAtk = GetInteger(qr, "baseAtk");
        basePhyDef = GetInteger(qr, "basePhyDef");
        baseMagicDef = GetInteger(qr, "baseMagicDef");
        baseHitRate = GetDouble(qr, "baseHitRate");
        baseDodgeRate = GetDouble(qr, "baseDodgeRate");
        dodgeRateLength = GetDouble(qr, "dodgeRateLength");
        baseCritRate = GetInteger(qr, "baseCritRate");
        critRateLength = GetInteger(qr, "critRateLength");
        baseOpposeCrit = GetInteger(qr, "baseOpposeCrit");
        name = GetString(qr, "name");
        vocation = GetInteger(qr, "vocation");
        source = GetString(qr, "source");
        normalSkill = GetInteger(qr, "normalSkill");
        majorSkill = GetInteger(qr, "majorSkill");
        energyInit = GetInteger(qr, "energyInit");
        bloodLength = GetInteger(qr, "bloodLength");
        atkLength = GetInteger(qr, "atkLength");
        phyDefLength = GetInteger(qr, "phyDefLength");
        magicDefLength = GetInteger(qr, "magicDefLength");
        description = GetString(qr, "description");
        talent = GetInteger(qr, "talent");
        price = GetInteger(qr, "price");
        superposition = GetInteger(qr, "superposition");
        baseCritMultiple = GetInteger(qr, "baseCritMultiple");
        exchangeDesc = GetString(qr, "exchangeDesc");
    }
}
