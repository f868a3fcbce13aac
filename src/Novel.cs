/*
 * Holds one row with an integer novelId and a name, read by column name, with a missing column
 * giving 0 or null.
 */
using System.Xml.Serialization;

public class Novel : GameData
{
	public Novel ()
	{
	}

	public int novelId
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
        return new Novel ();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        novelId = GetInteger (qr, "novelId");
        name = GetString (qr, "name");
    }
}
