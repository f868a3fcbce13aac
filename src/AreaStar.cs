/// <summary>
/// Star row of an area, looked up by areaSymbol.
/// </summary>
public class AreaStar : GameData
{
    public int areaSymbol { get; set; }

    public override GameData GetDataType()
    {
        return new AreaStar();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        areaSymbol = GetInteger(qr, "areaSymbol");
    }
}
