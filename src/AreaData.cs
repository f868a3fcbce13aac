/// <summary>
/// Area (chapter) row; type groups the areas.
/// </summary>
public class AreaData : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }

    public override GameData GetDataType()
    {
        return new AreaData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
    }
}
