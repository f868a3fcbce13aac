/// <summary>
/// Sign-in gift row of a month.
/// </summary>
public class SignGiftCfgData : GameData
{
    public int symbol { get; set; }
    public int month { get; set; }

    public override GameData GetDataType()
    {
        return new SignGiftCfgData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        month = GetInteger(qr, "month");
    }
}
