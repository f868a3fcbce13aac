/// <summary>
/// Story text per id.
/// </summary>
public class StoryConfig : GameData
{
    public int id { get; set; }
    public string content { get; set; }

    public override GameData GetDataType()
    {
        return new StoryConfig();
    }

    /// <summary>
    /// Reads id and content by their column names; id is the number a StoryItem's dialog value
    /// points at.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        id = GetInteger(qr, "id");
        content = GetString(qr, "content");
    }
}
