/// <summary>
/// Sign-in gift row of a month.
/// </summary>
public class SignGiftCfgData : GameData
{
    public int month { get; set; }

    public override GameData GetDataType()
    {
        return new SignGiftCfgData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        month = GetInteger(qr, "month");
    }
}
