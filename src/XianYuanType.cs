/// <summary>
/// 加成条件附加类型
/// 与sqlite同名
/// </summary>
public class XianYuanType
{
    /// <summary>
    /// 卡牌上阵
    /// </summary>
    public const int CardType = 1;
    /// <summary>
    /// 技能上阵
    /// </summary>
    public const int SpriteSkillType = 2;
    /// <summary>
    /// 功法上阵
    /// </summary>
    public const int SutraType = 3;
    /// <summary>
    /// 特殊技能
    /// </summary>
    public const int SpecialSkillType = 4;
    /// <summary>
    /// 仙丹激活
    /// </summary>
    public const int PillType = 5;
    /// <summary>
    /// 功法烙印
    /// </summary>
    public const int RefineType = 6;
}
