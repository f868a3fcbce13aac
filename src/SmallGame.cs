/// <summary>
/// Mini game level row. gameLevel holds map symbols joined by '|'.
/// </summary>
public class SmallGame : GameData
{
    public int symbol { get; set; }
    public int type { get; set; }
    public string gameLevel { get; set; }
    public string ruleDescription { get; set; }
    public int oneStar { get; set; }
    public int twoStar { get; set; }
    public int threeStar { get; set; }
    /// <summary>
    /// The "Start" spelling of the three condition properties matches their column names in
    /// SetValue, so renaming a property also needs its column string changed.
    /// </summary>
    public int oneStartCondition { get; set; }
    public int twoStartCondition { get; set; }
    public int threeStartCondition { get; set; }

    /// <summary>
    /// Returns a new, empty SmallGame rather than a copy of this one.
    /// </summary>
    public override GameData GetDataType()
    {
        return new SmallGame();
    }

    /// <summary>
    /// Copies all ten columns by name, gameLevel and ruleDescription as strings and the rest as
    /// integers; gameLevel is kept as the raw '|'-joined text and is not split here.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        type = GetInteger(qr, "type");
        gameLevel = GetString(qr, "gameLevel");
        ruleDescription = GetString(qr, "ruleDescription");
        oneStar = GetInteger(qr, "oneStar");
        twoStar = GetInteger(qr, "twoStar");
        threeStar = GetInteger(qr, "threeStar");
        oneStartCondition = GetInteger(qr, "oneStartCondition");
        twoStartCondition = GetInteger(qr, "twoStartCondition");
        threeStartCondition = GetInteger(qr, "threeStartCondition");
    }
}
