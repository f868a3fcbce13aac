/// <summary>
/// Illustration row, grouped by subject and type.
/// </summary>
public class IllustrationData : GameData
{
    public int subject { get; set; }
    public int type { get; set; }

    public override GameData GetDataType()
    {
        return new IllustrationData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        subject = GetInteger(qr, "subject");
        type = GetInteger(qr, "type");
    }
}
