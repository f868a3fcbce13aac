/*
 * Holds one row keyed by a card level, with six quality columns and a playerLevel, all read as
 * integers through GetInteger so that a missing column gives 0.
 */
using System.Xml.Serialization;

public class CardUpgradeRule : GameData
{
    public CardUpgradeRule()
    {
    }

    public int level
    {
        get;
        set;
    }

    /// <summary>
    /// quality1 to quality6 are separate properties, not a list, so a caller that picks one by a
    /// number has to map that number to the property itself.
    /// </summary>
    public int quality1
    {
        get;
        set;
    }

    public int quality2
    {
        get;
        set;
    }

    public int quality3
    {
        get;
        set;
    }

    public int quality4
    {
        get;
        set;
    }

    public int quality5
    {
        get;
        set;
    }

    public int quality6
    {
        get;
        set;
    }

    public int playerLevel
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new CardUpgradeRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");
        quality1 = GetInteger(qr, "quality1");
        quality2 = GetInteger(qr, "quality2");
        quality3 = GetInteger(qr, "quality3");
        quality4 = GetInteger(qr, "quality4");
        quality5 = GetInteger(qr, "quality5");
        quality6 = GetInteger(qr, "quality6");
        playerLevel = GetInteger(qr, "playerLevel");
    }
}
