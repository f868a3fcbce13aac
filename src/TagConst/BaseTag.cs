using UnityEngine;
/// <summary>
/// 基础数据
/// </summary>
namespace TagConst
{
    /// <summary>
    /// Name of the camera object in the battle scene.
    /// </summary>
    public class BaseTag
    {
        // 战斗场景的摄像机
        public const string BATTLE_MAIN_CAMERA = "MainCamera";
    }
}
