/*
 * String constants for battle backgrounds: nine scene resource names, the name of the object that
 * holds the background, and that object's resource name.
 */
using UnityEngine;

/// <summary>
/// 战斗场景背景数据
/// </summary>
namespace TagConst
{
    public class BattleBGTag
    {
        // 战斗场景背景的资源名-冰川
        public const string BATTLE_BG_BING_CHUAN = "Bingchuan";
        // 战斗场景背景的资源名-服珊
        public const string BATTLE_BG_FU_SHAN = "Fushan";
        // 战斗场景背景的资源名-荷花
        public const string BATTLE_BG_HE_HUA = "Hehua";
        // 战斗场景背景的资源名-火山
        public const string BATTLE_BG_HUO_SHAN = "Huoshan";
        // 战斗场景背景的资源名-锦地
        public const string BATTLE_BG_JIN_DI = "Jindi";
        // 战斗场景背景的资源名-沙漠
        public const string BATTLE_BG_SHA_MO = "Shamo";
        // 战斗场景背景的资源名-闪电
        public const string BATTLE_BG_SHAN_DIAN = "Shandian";
        // 战斗场景背景的资源名-遗迹
        public const string BATTLE_BG_YI_JI = "Yiji";
        // 战斗场景背景的资源名-幽魂海
        public const string BATTLE_BG_YUAN_HUN_HAI = "Yuanhunhai";

        // 战斗场景背景对象名
        public const string BATTLE_BG_FLAG = "BattleBGTag";
        // 战斗场景背景对象的资源名
        public const string BATTLE_BG = "BattleBG";

    }
}
