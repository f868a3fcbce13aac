/// <summary>
/// Instance (stage) description row.
/// </summary>
public class InstanceDescription : GameData
{
    public int symbol { get; set; }

    public override GameData GetDataType()
    {
        return new InstanceDescription();
    }

    /// <summary>
    /// Reads only the symbol column, so any other column of the row is left unread.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
    }
}
