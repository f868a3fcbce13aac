/// <summary>
/// Tower floor row; floors follow table order. boxAwardId 0 means no box.
/// </summary>
public class TowerCfgData : GameData
{
    public int symbol { get; set; }
    public int boxAwardId { get; set; }

    public override GameData GetDataType()
    {
        return new TowerCfgData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        boxAwardId = GetInteger(qr, "boxAwardId");
    }
}
