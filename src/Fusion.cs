/// <summary>
/// Fusion (fragment) template. count is the number of fragments a fusion needs; ownCount is not
/// read from the table: FusionDataManager sets it from the player's fragments.
/// </summary>
public class Fusion : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }
    public int isRare { get; set; }
    public int mark { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public int quality { get; set; }
    public int count { get; set; }
    public int ownCount { get; set; }

    public override GameData GetDataType()
    {
        return new Fusion();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
        isRare = GetInteger(qr, "isRare");
        mark = GetInteger(qr, "mark");
        name = GetString(qr, "name");
        description = GetString(qr, "description");
        quality = GetInteger(qr, "quality");
        count = GetInteger(qr, "count");
    }
}
