/*
 * Holds one row that maps a quality to a maxLevel. Both values are read as integers, and a missing
 * column gives 0.
 */
using System.Xml.Serialization;

public class CardQualityRule : GameData
{
	public CardQualityRule ()
    {
    }

    public int quality
    {
        get;
        set;
    }

    public int maxLevel
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new CardQualityRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        quality = GetInteger (qr, "quality");
        maxLevel = GetInteger (qr, "maxLevel");
    }
}
