/// <summary>
/// Integer codes 1 and 2 for skill kinds, held as constants.
/// </summary>
public class SkillAttackType
{
    public const int AttackType = 1;				//攻击技
    public const int RecoverType = 2;				//回复技


    public SkillAttackType()
    {
    }
}
