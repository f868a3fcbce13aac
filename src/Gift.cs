/// <summary>
/// Links a gift symbol to one of its gift atoms; a gift has one row per atom.
/// </summary>
public class Gift : GameData
{
    public int symbol { get; set; }
    public int giftAtomSymbol { get; set; }

    public override GameData GetDataType()
    {
        return new Gift();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        giftAtomSymbol = GetInteger(qr, "giftAtomSymbol");
    }
}
