/// <summary>
/// Synthesize rule row.
/// </summary>
public class SynthesizeRule : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }

    public override GameData GetDataType()
    {
        return new SynthesizeRule();
    }

    /// <summary>
    /// Reads only symbol and type; any other column of the rule row is left unread by this class.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
    }
}
