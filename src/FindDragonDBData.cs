/// <summary>
/// Config row of the find-dragon activity, looked up by id.
/// </summary>
public class FindDragonDBData : GameData
{
    public int id { get; set; }

    public override GameData GetDataType()
    {
        return new FindDragonDBData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        id = GetInteger(qr, "id");
    }
}
