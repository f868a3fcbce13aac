/*
 * Holds one row that links a function code to the level at which it opens, with a description, and
 * gives a static comparison for ordering such rows.
 */
using System.Xml.Serialization;

public class FunctionLevel : GameData
{
	public FunctionLevel ()
	{
	}

	public int symbol
    {
        get;
        set;
    }

    public int openFunc
    {
        get;
        set;
    }

    public int openLevel
    {
        get;
        set;
    }

    public string description
    {
        get;
        set;
    }

    /// <summary>
    /// Orders by openLevel, lowest first, and returns 0 for equal levels; for example, 5 against 10
    /// gives -1. Its signature matches Comparison&lt;FunctionLevel&gt;, so it can be passed
    /// straight to List.Sort.
    /// </summary>
    public static int SortByLevel(FunctionLevel data1, FunctionLevel data2)
    {
        int result = 0;
        if (data1.openLevel < data2.openLevel)
        {
            result = -1;
        }
        else if (data1.openLevel > data2.openLevel)
        {
            result = 1;
        }
        return result;
    }

    public override GameData GetDataType()
    {
        return new FunctionLevel ();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        openFunc = GetInteger (qr, "openFunc");
        openLevel = GetInteger (qr, "openLevel");
        description = GetString (qr, "description");
    }
}
