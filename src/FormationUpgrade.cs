/// <summary>
/// Formation upgrade row per formation symbol and level.
/// </summary>
public class FormationUpgrade : GameData
{
    public int symbol { get; set; }
    public int level { get; set; }
    public int baseEffect { get; set; }
    public int PE { get; set; }
    public int PEIndex { get; set; }

    /// <summary>
    /// GetAllDataFromDB2 uses the same prototype pattern here, creating one new FormationUpgrade
    /// per table row.
    /// </summary>
    public override GameData GetDataType()
    {
        return new FormationUpgrade();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        // Each value comes from the column of the same name; PE and PEIndex keep the table's
        // capitalisation.
        symbol = GetInteger(qr, "symbol");
        level = GetInteger(qr, "level");
        baseEffect = GetInteger(qr, "baseEffect");
        PE = GetInteger(qr, "PE");
        PEIndex = GetInteger(qr, "PEIndex");
    }
}
