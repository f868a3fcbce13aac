/// <summary>
/// Recharge row per recharge type.
/// </summary>
public class Recharge : GameData
{
    public int type { get; set; }

    public override GameData GetDataType()
    {
        return new Recharge();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        type = GetInteger(qr, "type");
    }
}
