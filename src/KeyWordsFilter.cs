/*
 * Holds one row with a symbol and a keyWords string. SetValue reads both by name, giving 0 or null
 * when a column is missing.
 */
using System.Xml.Serialization;

public class KeyWordsFilter : GameData
{
    public KeyWordsFilter()
    {
    }

    public int symbol
    {
        get;
        set;
    }

    public string keyWords
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new KeyWordsFilter();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        keyWords = GetString(qr, "keyWords");
    }
}
