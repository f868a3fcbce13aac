/// <summary>
/// One scroll text.
/// </summary>
public class ScrollContent : GameData
{
    /// <summary>
    /// Holds one scroll text, read from the row's "content" column.
    /// </summary>
    public string content { get; set; }

    public override GameData GetDataType()
    {
        return new ScrollContent();
    }

    /// <summary>
    /// Reads only the "content" column of the query's current row into content.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        content = GetString(qr, "content");
    }
}
