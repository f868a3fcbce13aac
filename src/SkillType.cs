using System.Xml.Serialization;

/// <summary>
/// 技能类型.
/// </summary>
public class SkillType
{
    /// <summary>
    /// Slot types for a card's skills.
    /// </summary>
    public const int NormalSkillType = 0;			//普通技能
    public const int MajorSkillType = 1;			//主技能
    public const int SpecialSkillType = 2;			//特技
    public const int AttrSkillType = 3;			//属性技能

    public SkillType()
    {
    }

}
