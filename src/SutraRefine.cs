/// <summary>
/// Sutra refine row per star level.
/// </summary>
public class SutraRefine : GameData
{
    public int starLevel { get; set; }

    public override GameData GetDataType()
    {
        return new SutraRefine();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        starLevel = GetInteger(qr, "starLevel");
    }
}
