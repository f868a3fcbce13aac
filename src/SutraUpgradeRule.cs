/// <summary>
/// Sutra upgrade row: the sutra level allowed at a player level.
/// </summary>
public class SutraUpgradeRule : GameData
{
    public int level { get; set; }
    public int playerLevel { get; set; }

    public override GameData GetDataType()
    {
        return new SutraUpgradeRule();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");
        playerLevel = GetInteger(qr, "playerLevel");
    }
}
