/*
 * Holds one row with a symbol and two name strings. SetValue reads each by column name, so a
 * missing column leaves 0 for symbol or null for either name.
 */
using System.Xml.Serialization;

public class NameLib : GameData
{
    public NameLib()
    {
    }

    public int symbol
    {
        get;
        set;
    }

    public string lastName
    {
        get;
        set;
    }

    public string firstName
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new NameLib();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        lastName = GetString(qr, "lastName");
        firstName = GetString(qr, "firstName");
    }
}
