/// <summary>
/// Sprite skill row. needs holds "symbol_count" pairs joined by '|'.
/// </summary>
public class SpriteSkillData : GameData
{
    public int symbol { get; set; }
    public int atk { get; set; }
    public int blood { get; set; }
    public int phydef { get; set; }
    public int magicdef { get; set; }
    public int needtype { get; set; }
    public string needs { get; set; }

    /// <summary>
    /// Returns a new, empty SpriteSkillData rather than a copy of this one.
    /// </summary>
    public override GameData GetDataType()
    {
        return new SpriteSkillData();
    }

    /// <summary>
    /// Reads each column under its property name; needs stays the raw '|'-joined string, so its
    /// "symbol_count" pairs have to be split wherever they are used.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        atk = GetInteger(qr, "atk");
        blood = GetInteger(qr, "blood");
        phydef = GetInteger(qr, "phydef");
        magicdef = GetInteger(qr, "magicdef");
        needtype = GetInteger(qr, "needtype");
        needs = GetString(qr, "needs");
    }
}
