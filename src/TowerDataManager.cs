/// <summary>
/// Caches the tower state received from the server and answers sweep and award questions from it.
/// SetTowerInfo copies fields into a single stored TowerInfo and mirrors the gift flag into
/// PlayerDataManager. The sweep countdown is then kept locally by ReduceSweepLeftTime. Every reader
/// dereferences curInfo, so SetTowerInfo must run first.
/// </summary>
public class TowerDataManager
{
    public static TowerDataManager instance;

    private TowerInfo curInfo;
    public TowerDataManager()
    {

    }

    public static TowerDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new TowerDataManager();
        }
        return instance;
    }



    public void SetTowerInfo(TowerInfo info)
    {
        if (curInfo == null)
        {
            curInfo = new TowerInfo();
        }
        // Fields are copied rather than keeping info, so later changes to the caller's object do
        // not reach the cache.
        curInfo.currentFloor = info.currentFloor;
        curInfo.maxFloor = info.maxFloor;
        curInfo.resetTimes = info.resetTimes;//剩余重置次数
        curInfo.leftTime = info.leftTime; //扫荡时间
        curInfo.gift = info.gift; //翻牌礼包

        curInfo.startFloor = info.startFloor;//建筑塔可加城防的区间
        curInfo.endFloor = info.endFloor;

        curInfo.soulStone = info.soulStone;// 灵魂石（玩家身上）
        PlayerDataManager.GetInstance().towerGiftStatus = curInfo.gift;
    }

    public TowerInfo GetTowerInfo()
    {
        return curInfo;
    }

    /// <summary>
    /// 是否在扫荡
    /// </summary>
    public bool IsSweep()
    {
        return curInfo.leftTime > 0;
    }


    /// <summary>
    /// 是否可以领取翻牌奖励
    /// </summary>
    public bool hasAward()
    {
        return 1 == curInfo.gift;
    }

    /// <summary>
    /// 获取剩余扫荡时间 时：分：秒
    /// </summary>
    public string GetSweepLeftTimeString()
    {
        return GameUtils.getTimeStr(curInfo.leftTime, "{0}:{1}:{2}");
    }
   
    /// <summary>
    /// 减少剩余扫荡时间
    /// </summary>
    /// <param name="second"></param>
    public void ReduceSweepLeftTime(int second = 1)
    {
        // The result is clamped at zero. Example: leftTime 2 reduced by 5 becomes 0, not -3.
        curInfo.leftTime -= second;
        if (curInfo.leftTime < 0)
        {
            curInfo.leftTime = 0;
        }
    }

    /// <summary>
    /// 获得一层奖励
    /// </summary>
    public bool IsOneFloorOver()
    {
        // True when leftTime is an exact multiple of the configured constant, including 0.
        // Example: with a constant of 60, leftTime 120 gives true and 119 gives false.
        return 0 == curInfo.leftTime % SQLiteDataManager.GetInstance().GetConstInt(6, 1);
    }
}
