/// <summary>
/// Prop template. attrKey and attrValue are read from columns holding numbers joined by '|'
/// ("1|3" gives {1, 3}); attrValue[i] belongs to attrKey[i].
/// </summary>
public class Prop : GameData
{
    public int symbol { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public int mark { get; set; }
    public int quality { get; set; }
    public int type { get; set; }
    public int typeValue { get; set; }
    public int allowSell { get; set; }
    public int superposition { get; set; }
    /// <summary>
    /// For example, attrKey "1|3" with attrValue "10|20" pairs key 1 with 10 and key 3 with 20.
    /// </summary>
    public int[] attrKey { get; set; }
    public int[] attrValue { get; set; }

    /// <summary>
    /// Returns a new, empty Prop, which SetValue then fills from one row.
    /// </summary>
    public override GameData GetDataType()
    {
        return new Prop();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        description = GetString(qr, "description");
        mark = GetInteger(qr, "mark");
        quality = GetInteger(qr, "quality");
        type = GetInteger(qr, "type");
        typeValue = GetInteger(qr, "typeValue");
        allowSell = GetInteger(qr, "allowSell");
        superposition = GetInteger(qr, "superposition");
        // attrKey and attrValue are read from two separate columns, so pairing attrValue[i] with
        // attrKey[i] relies on both columns listing the same count of numbers.
        attrKey = GetInts(qr, "attrKey");
        attrValue = GetInts(qr, "attrValue");
    }
}
