/// <summary>
/// AttrConfigData.attrKey (1 气血, 2攻击, 3物防, 4法防, 5命中, 6闪避, 7暴击, 8暴击倍数, 9破击),
/// the same ids as AppendPropertyType.
/// </summary>
public class AttrType
{
    public const int BloodType = 1;
    public const int AttackType = 2;
    public const int PhyDefType = 3;
    public const int MagicDefType = 4;
    public const int HitRateType = 5;
    public const int DodgeRateType = 6;
    public const int CritRateType = 7;
    public const int CritMultipleType = 8;
    public const int OpposeCritType = 9;
}
