/// <summary>
/// Attack type constants for skills.
/// </summary>
public class SkillAttackType
{
    public const int AttackType = 1;				//攻击技
    public const int RecoverType = 1;				//回复技


    public SkillAttackType()
    {
    }
}
