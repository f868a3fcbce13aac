/// <summary>
/// VIP rule row per VIP level.
/// </summary>
public class VIPRule : GameData
{
    public int level { get; set; }
    public string description { get; set; }
    public int midasTimes { get; set; }
    public int sutraUpgradeTimes { get; set; }
    /// <summary>
    /// Text for sutraUpgradeTimes, read from its own column rather than built from the number.
    /// </summary>
    public string sutraUpgradeTimesDesc { get; set; }
    public int vipGiftBox { get; set; }

    public override GameData GetDataType()
    {
        return new VIPRule();
    }

    /// <summary>
    /// Reads six columns by their property names; description and sutraUpgradeTimesDesc are kept as
    /// strings, and the other four are read as integers.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        level = GetInteger(qr, "level");
        description = GetString(qr, "description");
        midasTimes = GetInteger(qr, "midasTimes");
        sutraUpgradeTimes = GetInteger(qr, "sutraUpgradeTimes");
        sutraUpgradeTimesDesc = GetString(qr, "sutraUpgradeTimesDesc");
        vipGiftBox = GetInteger(qr, "vipGiftBox");
    }
}
