/// <summary>
/// Tower floor row; floors follow table order. boxAwardId 0 means no box.
/// </summary>
public class TowerCfgData : GameData
{
    public int boxAwardId { get; set; }

    public override GameData GetDataType()
    {
        return new TowerCfgData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        boxAwardId = GetInteger(qr, "boxAwardId");
    }
}
