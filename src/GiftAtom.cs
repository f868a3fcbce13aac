/// <summary>
/// One item of a gift: type tells what goodsSymbol names (1 card, 2 sutra, 3 to 5 prop, 6 fusion).
/// </summary>
public class GiftAtom : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }
    public int goodsSymbol { get; set; }
    public int amount { get; set; }

    public override GameData GetDataType()
    {
        return new GiftAtom();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
        goodsSymbol = GetInteger(qr, "goodsSymbol");
        amount = GetInteger(qr, "amount");
    }
}
