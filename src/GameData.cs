/*
 * Base class for table-row types. A loader asks GetDataType for a fresh empty instance of the
 * concrete subclass, then calls SetValue with a query on one row. The typed getters check that the
 * column exists first, so subclasses read columns by name and a missing one falls back to a
 * default.
 */
using System;
using System.Data;
using System.Xml.Serialization;

public class GameData
{
	public GameData ()
	{
	}
	
	public virtual void SetValue(SQLiteQuery qr)
    {
    }

    public virtual GameData GetDataType()
    {
        // The base returns null; each row type overrides this to return a new instance of its own
        // class.
        return null;
    }

    public int GetInteger(SQLiteQuery qr, string propName)
    {
        // A missing column gives 0 rather than an error; GetDouble does the same, and GetString
        // gives null.
        if (!qr.HasField(propName))
        {
            return 0;
        }

        return qr.GetInteger(propName);
    }
    public string GetString(SQLiteQuery qr, string propName)
    {
        if (!qr.HasField(propName))
        {
            return null;
        }

        return qr.GetString(propName);
    }
    public double GetDouble(SQLiteQuery qr, string propName)
    {
        if (!qr.HasField(propName))
        {
            return 0;
        }

        return qr.GetDouble(propName);
    }
    /// <summary>
    /// A column of numbers joined by '|'; an empty or missing column gives an empty array.
    /// </summary>
    public int[] GetInts(SQLiteQuery qr, string propName)
    {
        string value = GetString(qr, propName);
        if (string.IsNullOrEmpty(value))
        {
            return new int[0];
        }
        // For example, "3|5|8" gives {3, 5, 8}; a piece that is not an integer makes int.Parse
        // throw.
        return Array.ConvertAll(value.Split('|'), int.Parse);
    }
}
