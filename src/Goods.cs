/// <summary>
/// Market goods row; type is the shop.
/// </summary>
public class Goods : GameData
{
    /// <summary>
    /// Goods reads its values from a query row.
    /// </summary>
    public int symbol { get; set; }
    public int goodsSymbol { get; set; }
    public int type { get; set; }
    public int price { get; set; }
    public int listPrice { get; set; }

    /// <summary>
    /// Returns a new, empty Goods, which SetValue then fills from one row.
    /// </summary>
    public override GameData GetDataType()
    {
        return new Goods();
    }

    /// <summary>
    /// Copies one query row into the five properties, each from the column of the same name.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        goodsSymbol = GetInteger(qr, "goodsSymbol");
        type = GetInteger(qr, "type");
        price = GetInteger(qr, "price");
        listPrice = GetInteger(qr, "listPrice");
    }
}
