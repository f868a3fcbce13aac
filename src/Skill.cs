/// <summary>
/// Skill row per symbol and level. The same class carries a player's learned sprite skill
/// (exp comes from the server).
/// </summary>
public class Skill : GameData
{
    public int symbol { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public int level { get; set; }
    public int mark { get; set; }
    public int exp { get; set; }
    public int skillType { get; set; }
    public int aoe { get; set; }
    public int isFarSkill { get; set; }
    public int effectResId { get; set; }
    public int musicId { get; set; }
    public int fightingPower { get; set; }

    /// <summary>
    /// A copy that can be changed without touching the table row.
    /// </summary>
    public Skill Clone()
    {
        return (Skill)MemberwiseClone();
    }

    /// <summary>
    /// Copies every value of the given skill into this one.
    /// </summary>
    public void SetSkillInfo(Skill skill)
    {
        symbol = skill.symbol;
        name = skill.name;
        description = skill.description;
        level = skill.level;
        mark = skill.mark;
        exp = skill.exp;
        skillType = skill.skillType;
        aoe = skill.aoe;
        isFarSkill = skill.isFarSkill;
        effectResId = skill.effectResId;
        musicId = skill.musicId;
        fightingPower = skill.fightingPower;
    }

    public override GameData GetDataType()
    {
        return new Skill();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        description = GetString(qr, "description");
        level = GetInteger(qr, "level");
        mark = GetInteger(qr, "mark");
        exp = GetInteger(qr, "exp");
        skillType = GetInteger(qr, "skillType");
        aoe = GetInteger(qr, "aoe");
        isFarSkill = GetInteger(qr, "isFarSkill");
        effectResId = GetInteger(qr, "effectResId");
        musicId = GetInteger(qr, "musicId");
        fightingPower = GetInteger(qr, "fightingPower");
    }
}
