/// <summary>
/// One plot atom; dialog is the id of its StoryConfig text.
/// </summary>
public class StoryItem : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }
    public string name { get; set; }
    public int mark { get; set; }
    public int dialog { get; set; }

    public override GameData GetDataType()
    {
        return new StoryItem();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
        name = GetString(qr, "name");
        mark = GetInteger(qr, "mark");
        dialog = GetInteger(qr, "dialog");
    }
}
