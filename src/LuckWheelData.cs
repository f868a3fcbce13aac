/// <summary>
/// Luck wheel row.
/// </summary>
public class LuckWheelData : GameData
{
    public int symbol { get; set; }

    public override GameData GetDataType()
    {
        return new LuckWheelData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
    }
}
