/// <summary>
/// Music row: file name per music id.
/// </summary>
public class Music : GameData
{
    public int musicId { get; set; }
    public string musicName { get; set; }

    public override GameData GetDataType()
    {
        return new Music();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        musicId = GetInteger(qr, "musicId");
        musicName = GetString(qr, "musicName");
    }
}
