/// <summary>
/// Illustration row, grouped by subject and type.
/// </summary>
public class IllustrationData : GameData
{
    public int symbol { get; set; }
    public int subject { get; set; }
    public int type { get; set; }

    public override GameData GetDataType()
    {
        return new IllustrationData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        subject = GetInteger(qr, "subject");
        type = GetInteger(qr, "type");
    }
}
