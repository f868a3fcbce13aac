/// <summary>
/// One scroll text.
/// </summary>
public class ScrollContent : GameData
{
    public int symbol { get; set; }
    public string content { get; set; }

    public override GameData GetDataType()
    {
        return new ScrollContent();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        content = GetString(qr, "content");
    }
}
