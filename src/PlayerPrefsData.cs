using UnityEngine;

/// <summary>
/// 存储的数据Key
/// </summary>
public class PlayerPrefsData {
    /// <summary>
    /// New settings start at level speed 1 and battle speed "1.8", the same values SetPlayerId
    /// restores for a new player.
    /// </summary>
    public PlayerPrefsData() {
         levelSpeed = 1;
        battleSpeed = 1.8f.ToString();
    }
    /// <summary>
    /// 记录服务器id
    /// </summary>
    public int serverId { get; set; }
    /// <summary>
    /// 记录服务器名称
    /// </summary>
    public string servername { get; set; }
    /// <summary>
    /// 选择游戏服务器方式
    /// </summary>
    public int serverSelected { get; set; }
    /// <summary>
    /// 记录账户
    /// </summary>
    public string account { get; set; }
    /// <summary>
    /// 记录密码
    /// </summary>
    public string password { get; set; }
    /// <summary>
    /// 记录音乐是否开开启
    /// </summary>
    public int isPlayMusic { get; set; }
    /// <summary>
    /// 记录正式动画是否开启
    /// </summary>
    public int isPlayEffect { get; set; }
    /// <summary>
    /// 记录回家按钮是否显示
    /// </summary>
    public bool showHomeBtn { get; set; }
    /// <summary>
    /// 记录上次玩家id
    /// </summary>
    public int playerId { get; set; }
    /// <summary>
    /// 记录显美引导第一阶段是否完成
    /// 0未完成 1完成
    /// </summary>
    public int XianMeiStatus { get; set; }
    /// <summary>
    /// 记录黑甸引导第一阶段是否完成
    /// 0未完成 1完成
    /// </summary>
    public int HeiDianStatus { get; set; }
    /// <summary>
    /// 记录神识引导第一阶段是否完成
    /// 0未完成 1完成
    /// </summary>
    public int ShenShiStatus { get; set; }
    /// <summary>
    /// 记录精英关卡引导阶段是否完成
    /// 0未完成 1完成
    /// </summary>
    public int isShowEliteGuide { get; set; }
    /// <summary>
    /// 记录任务速度
    /// </summary>
    public int levelSpeed { get; set; }
    /// <summary>
    /// 记录战斗速度
    /// </summary>
    public string battleSpeed { get; set; }

    /// <summary>
    /// Switching to a different player id clears guide progress and resets both speeds; passing the
    /// current id changes nothing.
    /// </summary>
    public void SetPlayerId(int pId) {
        if (playerId == pId) {
            //相同,则无需处理
            return;
        }
	else
	{
	//重置关于引导的数据
	XianMeiStatus = 0;
	HeiDianStatus =0;
	ShenShiStatus = 0;
	isShowEliteGuide = 0;
	levelSpeed = 1;
        	// Battle speed is kept as a string, so readers must parse it back into a float.
        	battleSpeed = 1.8f.ToString();
	}
	// The id is stored only after the reset, so the comparison above always sees the previous
	// player.
	playerId = pId;
    }
}
