/*
 * Holds one constants row: an integer ID, a raw string value and an integer type code. The value
 * is kept as a string here, so turning it into a number is left to whoever reads it.
 */
using System.Xml.Serialization;

public class Constants : GameData
{
    public Constants()
    {
    }

    public int ID
    {
        get;
        set;
    }

    public string fieldValue
    {
        get;
        set;
    }

    public int fileldValueType
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new Constants();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        ID = GetInteger(qr, "ID");
        fieldValue = GetString(qr, "fieldValue");
        fileldValueType = GetInteger(qr, "fileldValueType");
    }
}
