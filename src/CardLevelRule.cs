/*
 * Holds one row with a symbol, a level and a name. SetValue reads them by column name, giving 0 or
 * null for a missing column.
 */
using System.Xml.Serialization;

public class CardLevelRule : GameData
{
	public CardLevelRule ()
	{
	}

	public int symbol
    {
        get;
        set;
    }

    public int level
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new CardLevelRule ();
    }

    public override void SetValue(SQLiteQuery qr)
    {
		symbol = GetInteger (qr, "symbol");
        level = GetInteger (qr, "level");
        name = GetString (qr, "name");
    }
}
