/// <summary>
/// Sutra sell row per star level and part.
/// </summary>
public class SutraSell : GameData
{
    public int starLevel { get; set; }
    public int part { get; set; }

    public override GameData GetDataType()
    {
        return new SutraSell();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        starLevel = GetInteger(qr, "starLevel");
        part = GetInteger(qr, "part");
    }
}
