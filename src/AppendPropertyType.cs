/// <summary>
/// Property type ids. Values 1 to 9 are real types, and TYPE_MAX is one past the last.
/// </summary>
public class AppendPropertyType
{
    //属性
    public const int TYPE_BLOOD = 1;    //HP
    public const int TYPE_ATTACK = 2;   //ATK
    public const int TYPE_PHYDEFENCE = 3;   //Def
    public const int TYPE_MAGICDEFENCE = 4;     //MagicDef

    //附加属性
    public const int TYPE_HITRATE = 5; //命中率
    public const int TYPE_DODGERATE = 6; //闪避率
    public const int TYPE_CRITRATE = 7; //暴击率
    public const int Type_CRITMULTIPLE = 8;    //暴击倍率
    public const int TYPE_OPPOSECRIT = 9; //抗暴率
    public const int TYPE_MAX = 10;
    public AppendPropertyType()
    {
    }
}
