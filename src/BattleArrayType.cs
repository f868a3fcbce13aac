using UnityEngine;

public class BattleArrayType
{
    /// <summary>
    /// 主将 1 护法 2 其他 0
    /// </summary>
    public const int mainCard = 1;
    public const int aidCard = 2;
    /// <summary>
    /// 0 is also the int default, so a role that was never set reads as a normal card.
    /// </summary>
    public const int normalCard = 0;
}
