using UnityEngine;
/// <summary>
/// 战斗场景数据
/// </summary>
namespace TagConst
{
    /// <summary>
    /// Resource names of the formation effects.
    /// </summary>
    public class FormationTag
    {
        // 战斗场景背景的资源名-聚灵
        public const string JU_LING = "Juling";
        // 战斗场景背景的资源名-图神
        public const string TU_SHEN = "Tushen";

    }
}
