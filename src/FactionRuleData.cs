/// <summary>
/// Faction rule per faction level.
/// </summary>
public class FactionRuleData : GameData
{
    public int level { get; set; }

    public override GameData GetDataType()
    {
        return new FactionRuleData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");
    }
}
