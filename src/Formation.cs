/// <summary>
/// Formation template; formType 0 rows are the formations a player can pick.
/// </summary>
public class Formation : GameData
{
    public int symbol { get; set; }
    public int formType { get; set; }
    public int position1 { get; set; }
    public int position2 { get; set; }
    public int position3 { get; set; }
    public int position4 { get; set; }
    public int position5 { get; set; }
    public int position6 { get; set; }

    /// <summary>
    /// GetAllDataFromDB2 calls this on a prototype once per table row, so each row gets its own new
    /// Formation, which SetValue then fills.
    /// </summary>
    public override GameData GetDataType()
    {
        return new Formation();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        // Each property is read from the column with the same name through GetInteger, so renaming
        // a column means renaming its string here too.
        symbol = GetInteger(qr, "symbol");
        formType = GetInteger(qr, "formType");
        position1 = GetInteger(qr, "position1");
        position2 = GetInteger(qr, "position2");
        position3 = GetInteger(qr, "position3");
        position4 = GetInteger(qr, "position4");
        position5 = GetInteger(qr, "position5");
        position6 = GetInteger(qr, "position6");
    }
}
