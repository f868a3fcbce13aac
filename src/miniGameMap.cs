/// <summary>
/// Map of a mini game, picked by symbol.
/// </summary>
public class miniGameMap : GameData
{
    public int symbol { get; set; }
    public string map { get; set; }

    public override GameData GetDataType()
    {
        return new miniGameMap();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        map = GetString(qr, "map");
    }
}
