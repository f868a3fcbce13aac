using UnityEngine;

/// <summary>
/// 效果标记
/// </summary>
namespace TagConst
{
    /// <summary>
    /// Name of the flying-sword effect resource.
    /// </summary>
    public class BattleAETag
    {
        // 效果标记-飞剑
        public const string FEI_JIAN = "feijian";
    }
}
