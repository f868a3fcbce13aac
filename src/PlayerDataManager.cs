/*
 * Keeps the logged-in player's state in one lazily created instance and updates it from server
 * pushes and from local spending. SetPlayerInfo must run first: it installs the Player object,
 * restarts both regeneration countdowns and reads the soul-force cap, and most other methods read
 * playerData without a null check. Push handlers registered through registerPushData and
 * registerStatusPushData cast each event value to the matching CommonResult type, then change
 * counters or raise home red dots. renderReduceTime is meant to run once a second and, like the
 * gain pushes, invokes updateTime so bound UI can refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJson;

public class PlayerDataManager
{
    /// <summary>
    /// Replaced by SetPlayerInfo and edited in place by the other setters; null until the first
    /// SetPlayerInfo.
    /// </summary>
    private Player playerData;
    private List<int> cardHistory;
    private List<int> sutraHistory;
    private List<FactionInviteData> factionInviteData;
    private FactionListItemData factionListItemData;
    private Form[] formArray;
    private PackageData packageData;
    private TaskAwardData taskAwardData;
    /// <summary>
    /// 领取神识回调事件
    /// </summary>
    public delegate void UpdateUITime();

    /// <summary>
    /// Invoked after each deity-power or soul-force push and on each renderReduceTime tick; null
    /// means nothing is listening.
    /// </summary>
    public UpdateUITime updateTime;
    /// <summary>
    /// Deity-power countdown: lowered by one per renderReduceTime call while remainderDP is below
    /// deityPower, and set back to 360 once it drops below zero or a deity-power push arrives.
    /// </summary>
    public float leftTime = 360f;
    //是否展示公告
    public bool isDisplayBillboard;
    // 精英副本挑战次数
    private int eliteResetTimes;
    // 开服时间
    public DateTime openServerDate;
    // 回神丹使用次数
    private int HSDTimes;

    // 是否登录过
    public bool islogin;

    //聊天信息
    public List<ChatData> chatInfo;
    //免费抽卡剩余时间
    private int freeDrawTime;

    private List<SplendidStatus> getSAStatus;

    // 单例
    private PlayerDataManager()
    {
        // Both countdowns start full; soulForceMax stays 0 until SetPlayerInfo reads it.
        resetDeityPowerTime();
        resetSoulForceTime();
    }

    private static PlayerDataManager instance = null;

    /// <summary>
    /// Creates the instance on first use, including after ClearAll has dropped it.
    /// </summary>
    public static PlayerDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PlayerDataManager();
        }
        return instance;
    }

    public void ClearAll()
    {
        playerData = null;
        // Dropping the instance makes the next GetInstance build a fresh object with every field
        // reset, so forms, histories and statuses are discarded as well.
        instance = null;
    }

    /// <summary>
    /// 获取个人信息
    /// </summary>
    /// <returns></returns>
    public Player GetPlayerInfo()
    {
        return playerData;
    }

    //注册推送
    public void registerPushData()
    {
        //神识
        NetManager.PlayerDataReq.GetInstance().registerReceiveMsg(receiveAddShenShi);
        //聚气
        NetManager.PlayerDataReq.GetInstance().registerSoulForceReceiveMsg(receiveAddSoulFource);
        //世界boss
        ActivityDataManager.GetInstance().RegisterPushWorldBossMsg();
    }
    /// <summary>
    /// Deity-power push: the payload's deityPower is treated as a change passed to addShenshi, not
    /// as a new total.
    /// </summary>
    private void receiveAddShenShi(EventBase eb)
    {
        object obj = eb.eventValue;

        if (obj != null)
        {
            CommonResult<ShenshiDataPush> result = (CommonResult<ShenshiDataPush>)obj;
            this.addShenshi(result.data.deityPower);
        }
    }

    /// <summary>
    /// Soul-force push: the payload's soulForce is added to the current value through AddSoulForce,
    /// which caps it at soulForceMax.
    /// </summary>
    private void receiveAddSoulFource(EventBase eb)
    {
        object obj = eb.eventValue;

        if (obj != null)
        {
            CommonResult<SoulForceDataPush> result = (CommonResult<SoulForceDataPush>)obj;
            this.AddSoulForce(result.data.soulForce);
        }
    }

    //注册系统推送数据:被踢下线，仙奴信息，战斗报名
    public void registerStatusPushData()
    {
        NetManager.PlayerDataReq.GetInstance().registerLoginControllerMsg(receiveStatusError);

        NetManager.PlayerDataReq.GetInstance().registerXianMeiMsg(receiveXianMei);

        //战报
        NetManager.PlayerDataReq.GetInstance().registerFightReportMsg(receiveFightReport);
    }

    //再别处登陆
    private void receiveStatusError(EventBase eb)
    {
        object obj = eb.eventValue;

        if (obj != null)
        {
            CommonResult<LoginStatus> result = (CommonResult<LoginStatus>)obj;

            // Only code "200" raises the dialog; any other code, or a null event value, is
            // ignored.
            if ("200" == result.code)
            {
                AlertConfirmController.GetInstance().pushAlertMsg("您的账号已在其他地方登录",
                   ErrorCallBack, null, null, true, null);
            }
        }
    }

    /// <summary>
    /// Confirm handler for the logged-elsewhere dialog: quits, drops the connection, clears cached
    /// data and shared objects, then switches to the login scene.
    /// </summary>
    private void ErrorCallBack(bool gb)
    {
        Application.Quit();
        ConnectionManager.GetInstance().ReLoginAndDisconnect();
        GameUtils.ClearAllData();
        GameUtils.RemovePublicgameobject();
        SceneSwitch.GetInstance().toLogin();
    }

    private void receiveXianMei(EventBase eb)
    {
        object obj = eb.eventValue;

        if (obj != null)
        {
            CommonResult<bool> result = (CommonResult<bool>)obj;

            if ("200" == result.code)
            {
                // true lights the XianMei red dot and sets activityStatus to 1; false only clears
                // the dot and leaves activityStatus as it was.
                if (result.data)
                {
                    // 提示红点
                    HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.TipsType.MANAGER_XIAN_MEI, true);
                    GetInstance().GetPlayerInfo().activityStatus = 1;
                }
                else
                {
                    HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.TipsType.MANAGER_XIAN_MEI, false);
                }
            }
        }
    }
    //战报
    private void receiveFightReport(EventBase eb)
    {
        object obj = eb.eventValue;

        // A null value is logged and ignored, so no red dot is set.
        if (obj == null)
        {
            GLogger.LogError("receiveFightReport obj == null");
            return;
        }

        CommonResult<bool> result = (CommonResult<bool>)obj;

        if ("200" == result.code)
        {
            // 提示红点
            HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.TipsType.VS_REPORT, true);
        }
    }

    //推送修改：内购之后
    public void UpdatePlayerStone(int stone)
    {
        // Overwrites rather than adds: stone is the total after a purchase, and PostNotification
        // lets listeners redraw.
        playerData.soulStone = stone;
        NotificationManager.GetInstance().PostNotification();
    }

    //推送修改：消费银币之后
    public void UpdatePlayerSilver(int silver)
    {
        playerData.soulPower = silver;
        NotificationManager.GetInstance().PostNotification();
    }

    ///<summary>
    /// 添加神识 只改UI 逻辑在推送
    ///</summary>
    public void AddPlayerRemainderDP(int gap)
    {
        // Example: remainderDP 95, deityPower 100, gap 10 gives 105, clamped to 100. A negative
        // gap has no lower bound here.
        playerData.remainderDP += gap;

        if (playerData.remainderDP > playerData.deityPower)
        {
            playerData.remainderDP = playerData.deityPower;
        }

        NotificationManager.GetInstance().PostNotification();
    }

    ///<summary>
    /// 更新个人基础数值
    ///</summary>
    public void updatePlayerInfo(Player player)
    {
        // Only these eight fields are copied; the rest of the stored Player, such as reputation
        // and userId, is kept. lastLevel is read before the overwrite so a level rise re-runs
        // FunctionOpenMngr.Init.
        int lastLevel = playerData.level;
        playerData.level = player.level;
        playerData.currentExp = player.currentExp;
        playerData.soulPower = player.soulPower;
        playerData.soulStone = player.soulStone;
        playerData.deityPower = player.deityPower;
        playerData.remainderDP = player.remainderDP;
        playerData.soulForce = player.soulForce;

        if (lastLevel < player.level)
        {
            FunctionOpenMngr.GetInstance().Init();
        }
    }

    ///<summary>
    /// 根据新等级 查看是否已经升级
    ///<para name="newlevel">新等级</para>
    ///<para name="res">true已经升级</para>
    ///</summary>
    public bool isUpgrade(int newLevel)
    {
        // Must be called before updatePlayerInfo or SetPlayerInfo stores the new level; afterwards
        // it returns false.
        return playerData.level < newLevel;
    }

    ///<summary>
    /// 通过推送神识 计算加成
    ///<para name="gap">差值 +是加  -是减</para>
    ///</summary>
    public void addShenshi(int gap)
    {
        //增加剩余神识
        resetDeityPowerTime();
        // The countdown is restarted first so the next interval is counted from this push.
        AddPlayerRemainderDP(gap);
        GetInstance().GetPlayerInfo().remainderDP = playerData.remainderDP;

        if (updateTime != null)
        {
            updateTime();
        }
    }

    public void shenShiNotification(string noticeType, string noticeMessage)
    {
        try
        {
            // Calls shenShiMan on the current Android activity through the Unity Java bridge with
            // "0" and an empty string; exceptions from the bridge are caught and ignored.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("shenShiMan", new object[] { "" + 0, "" });

        }
        catch (Exception e)
        {
        }
    }

    private void resetDeityPowerTime()
    {
        leftTime = 360f;
    }

    private void AddPlayerSoulForce(int value)
    {
        // Capped at soulForceMax, e.g. 48 plus 5 against a cap of 50 stores 50.
        playerData.soulForce += value;

        if (playerData.soulForce > soulForceMax)
        {
            playerData.soulForce = soulForceMax;
        }

        NotificationManager.GetInstance().PostNotification();
    }

    ///<summary>
    /// 通过推送聚气 计算加成
    ///</summary>
    public void AddSoulForce(int soulForce)
    {
        resetSoulForceTime();
        AddPlayerSoulForce(soulForce);

        if (updateTime != null)
        {
            updateTime();
        }
    }
    private void resetSoulForceTime()
    {
        // Soul-force countdown restart value; it ticks down in renderReduceTime only while
        // soulForce is below soulForceMax.
        soulForceLeftTime = 1800f;
    }

    /**每秒刷新
     */
    public void renderReduceTime()
    {
        // Before SetPlayerInfo there is nothing to tick, and updateTime is not called either.
        if (playerData == null)
        {
            return;
        }

        // A countdown only runs while its resource is below its cap; at the cap it keeps its last
        // value.
        if (playerData.remainderDP < playerData.deityPower)
        {
            leftTime--;
        }
        if (playerData.soulForce < soulForceMax)
        {
            soulForceLeftTime--;
        }

        // No resource is added here; going below zero only restarts the cycle. Example: leftTime 0
        // ticks to -1 and is set back to 360.
        if (leftTime < 0)
        {
            resetDeityPowerTime();
        }
        if (soulForceLeftTime < 0)
        {
            resetSoulForceTime();
        }

        if (updateTime != null)
        {
            updateTime();
        }
    }

    public int GetEliteResetTimes()
    {
        return eliteResetTimes;
    }

    public void SetEliteResetTimes(int eliteResetTimes)
    {
        this.eliteResetTimes = eliteResetTimes;
    }

    public int GetHuiShenDanTimes()
    {
        return HSDTimes;
    }

    public void SetHuiShenDanTimes(int HSDTimes)
    {
        this.HSDTimes = HSDTimes;
    }
    /// <summary>
    /// 判断是否达到某个引导
    /// </summary>
    /// <param name="guideId"></param>
    /// <returns></returns>
    public bool isGrownUp(int guideId)
    {
        if (playerData == null)
        {
            return false;
        }
        // True only while the current guide step is exactly guideId and GuideController's level
        // check for it passes; any other step returns false.
        if (MyApp.GetInstance().currGuideId == guideId && GuideController.GetInstance().CheckGuideLevel(guideId))
        {
            return true;
        }
        return false;
    }

    public TaskAwardData GetTaskAwardData()
    {
        return taskAwardData;
    }

    public void SetTaskAwardData(TaskAwardData taskAwardData)
    {
        this.taskAwardData = taskAwardData;
    }


    public List<FactionInviteData> GetFactionInviteDataList()
    {
        return factionInviteData;
    }

    public void SetFactionInviteDataList(List<FactionInviteData> factionInviteData)
    {
        this.factionInviteData = factionInviteData;
    }


    public FactionListItemData GetFactionListItemData()
    {
        return factionListItemData;
    }

    public void SetFactionListItemData(FactionListItemData factionListItemData)
    {
        this.factionListItemData = factionListItemData;
    }

    public PackageData GetPackageData()
    {
        return packageData;
    }

    public void SetPackageData(PackageData packageData)
    {
        this.packageData = packageData;
    }

    public void SetPlayerInfo(Player player)
    {
        resetDeityPowerTime();
        resetSoulForceTime();
        // lastLevel defaults to the incoming level, so the first call never counts as a level
        // rise.
        int lastLevel = player.level;
        int reputation = 0;
        int contribute = 0;
        string userID = string.Empty;
        if (this.playerData != null)
        {
            lastLevel = this.playerData.level;
            // reputation, contribute and userId are carried over from the previous Player; on the
            // first call reputation and contribute become 0, overwriting whatever the incoming
            // object held.
            reputation = this.playerData.reputation;
            contribute = this.playerData.contribute;
            userID = this.playerData.userId;
        }
        this.playerData = player;
        this.playerData.reputation = reputation;
        this.playerData.contribute = contribute;

        // A null or empty userId in the new data keeps the previously stored one.
        if (player.userId == null || player.userId == string.Empty)
        {
            this.playerData.userId = userID;
        }

        if (lastLevel < player.level)
        {
            FunctionOpenMngr.GetInstance().Init();
        }

        // Cap used by AddPlayerSoulForce and renderReduceTime, re-read from the SQLite constant
        // table on every call.
        soulForceMax = SQLiteDataManager.GetInstance().GetConstInt((int)GameConstData.ROLE_EVOLVED_EXPERIENCE, 1);
    }

    public Form[] GetFormArray()
    {
        return formArray;
    }

    public void SetFightPower(int fightPower)
    {
        playerData.fightingPower = fightPower;
    }

    public void SetFormArray(Form[] _formArray, int type = 1)
    {
        formArray = _formArray;
    }

    /// <summary>
    /// Returns the first form whose symbol and type both match, or null; SetFormArray must have
    /// been called first.
    /// </summary>
    public Form GetForm(int formSymbol, int type = 1)
    {
        foreach (Form form in formArray)
        {
            if (formSymbol == form.symbol && type == form.type)
            {
                return form;
            }
        }

        return null;
    }

    /// <summary>
    /// Replaces every matching element in place; if none matches, the array is left unchanged and
    /// nothing is appended.
    /// </summary>
    public void SetForm(Form data, int type = 1)
    {
        for (int i = 0; i < this.formArray.Length; i++)
        {
            if (data.symbol == this.formArray[i].symbol && type == this.formArray[i].type)
            {
                this.formArray[i] = data;
            }
        }
    }

    public void GetIllustrationHistory()
    {
        // Asynchronous: both histories are replaced when the callback runs, and sprite-skill
        // activation is recalculated even when the response value is null.
        NetManager.IllustrationDataReq.GetIllustrationHistorys(playerData.playerId,
            (EventBase eb) =>
            {
                object obj = eb.eventValue;

                if (obj != null)
                {
                    CommonResult<IllustrationHistory> result = (CommonResult<IllustrationHistory>)obj;

                    SetCardHistory(result.data.GetCardHistory());
                    SetSutraHistory(result.data.GetSutraHistory());
                }

                SpriteSkillDataManager.GetInstance().CalculateSpriteSkillActive();

            });
    }

    public List<int> GetCardHistory()
    {
        return cardHistory;
    }

    public void SetCardHistory(List<int> cardhistory)
    {
        cardHistory = cardhistory;
    }

    public void AddCardHistory(int symbol)
    {
        // No-op while the history has not been loaded.
        if (cardHistory == null)
        {
            return;
        }

        bool hasSymbol = false;

        // Linear search keeps each symbol in the list at most once.
        for (int i = 0; i < cardHistory.Count; i++)
        {
            if (cardHistory[i] == symbol)
            {
                hasSymbol = true;
                break;
            }
        }


        // 不含有
        if (!hasSymbol)
        {
            cardHistory.Add(symbol);
        }
    }

    public List<int> GetSutraHistory()
    {
        return sutraHistory;
    }

    public void SetSutraHistory(List<int> sutrahistory)
    {
        sutraHistory = sutrahistory;
    }

    public void reducePlayerSoulStone(int reduceNum)
    {
        int currentNum = GetPlayerInfo().soulStone;

        int leftNum = currentNum - reduceNum;

        // Clamped at zero: soulStone 30 minus 50 stores 0.
        GetPlayerInfo().soulStone = leftNum <= 0 ? 0 : leftNum;
    }

    public void reduceAndAddPlayerDeityPower(int reduceNum)
    {
        int currentNum = GetPlayerInfo().remainderDP;

        // reduceNum is added, so spending passes a negative value. Example: 5 + (-8) = -3, stored
        // as 0; there is no upper clamp to deityPower here.
        int leftNum = currentNum + reduceNum;

        GetPlayerInfo().remainderDP = leftNum <= 0 ? 0 : leftNum;
    }

    public void reducePlayerMoney(int reduceNum)
    {
        int currentNum = GetPlayerInfo().soulPower;

        int leftNum = currentNum - reduceNum;

        GetPlayerInfo().soulPower = leftNum <= 0 ? 0 : leftNum;
    }

    public void addPlayerExp(int addNum)
    {
        int currentNum = GetPlayerInfo().currentExp;

        int leftNum = currentNum + addNum;

        // Also clamped at zero, so a negative addNum can lower experience but never below 0.
        GetPlayerInfo().currentExp = leftNum <= 0 ? 0 : leftNum;
    }

    /**
     * 当前包裹剩余格子
     */
    public int getLeftSpaceInPackage(int type)
    {
        // Package data must be set first. Type 1 counts cards, 2 sutras and 3 props; any other
        // type returns 0.
        PackageData pd = GetPackageData();
        if (type == 1)
        {
            int cardGrid = CardDataManager.GetInstance().GetCardGrid();
            return pd.cardTotal - cardGrid;
        }
        else if (type == 2)
        {
            int sutraGrid = SutraDataManager.GetInstance().GetPackageSutras().Count;
            return pd.sutraTotal - sutraGrid;
        }
        else if (type == 3)
        {
            //询问道具
            return PropDataManager.GetInstance().GetPropLeftHowManyGrid();
        }

        return 0;
    }


    /**
     *  设置免费抽卡剩余时间
     * @param freeCardleftTime
     */
    public void SetFreeCardLeftTime(int freeCardleftTime)
    {
        // Input is in milliseconds and integer division keeps whole seconds, e.g. 90500 becomes
        // 90. A positive time clears the free-card red dot; 0 or less leaves the dot untouched.
        this.freeDrawTime = freeCardleftTime / 1000;
        if (freeDrawTime > 0)
        {
            //更新红点 暂无免费次数
            HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.TipsType.FREE_CARD, false);

        }
    }

    /**
     *  推送改变免费抽卡剩余时间
     */
    public void ReduceFreeCardLeftTime()
    {
        // Called once per tick; once the countdown has reached 0, every call sets the red dot
        // again.
        if (this.freeDrawTime > 0)
        {
            this.freeDrawTime = this.freeDrawTime - 1;

        }
        else
        {
            //更新红点 有免费次数
            HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.TipsType.FREE_CARD, true);
        }
    }


    ///<summary>
    /// 登陆页面数据的设置
    ///</summary>
    public void SetStatus(PlayerInfoWhenLogin data)
    {
        // Replaces the stored status list with the login list, which may be null; the int-keyed
        // GetSplendidStatus and SetSplendidStatus overloads need it to be a list.
        vipGiftStatus = data.vipGiftStatus;
        signStatus = data.signStatus;
        getSAStatus = data.getSAStatus;
        towerGiftStatus = data.towerGiftStatus;
    }

    public bool GetSplendidStatus()
    {
        // A null or empty list means nothing to show; otherwise any entry with a non-zero status
        // gives true.
        if (getSAStatus == null || getSAStatus.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (getSAStatus[i].status != 0)
            {
                return true;
            }
        }
        return false;
    }

    public int soulForceTimes
    {
        get;
        set;
    }

    public int vipGiftStatus { get; set; }
    public int signStatus { get; set; }
    public int towerGiftStatus { get; set; }

    //月卡剩余天数
    public int monthCardLeftDay { get; set; }

    public void SetSplendidStatus(SplendidStatus status)
    {
        if (getSAStatus == null)
        {
            getSAStatus = new List<SplendidStatus>();
        }
        SplendidStatus temp = null;
        // The loop does not stop at a match, so if a type appears twice the last entry is updated.
        // A new type stores the passed object itself in the list.
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (getSAStatus[i].type == status.type)
            {
                temp = getSAStatus[i];
            }
        }
        if (temp == null)
        {
            getSAStatus.Add(status);
        }
        else
        {
            temp.status = status.status;
        }
    }

    public bool GetSplendidStatus(int splendidType)
    {
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (getSAStatus[i].type == splendidType)
            {
                // The first matching entry decides: a non-zero status reads as true, an unknown
                // type as false.
                return getSAStatus[i].status == 0 ? false : true;
            }
        }
        return false;
    }

    public void SetSplendidStatus(int splendidType, int status)
    {
        bool hasData = false;
        // Updates every entry of that type and appends a new one only when none exists.
        for (int i = 0; i < getSAStatus.Count; i++)
        {
            if (getSAStatus[i].type == splendidType)
            {
                getSAStatus[i].status = status;
                hasData = true;
            }
        }

        if (!hasData)
        {
            SplendidStatus splendidStatus = new SplendidStatus();
            splendidStatus.type = splendidType;
            splendidStatus.status = status;
            getSAStatus.Add(splendidStatus);
        }
    }

    public bool GetTreasureStatus()
    {
        // True when any of these three splendid types has a non-zero status.
        return GetSplendidStatus((int)GameConstData.SplendidType.TYPE_YAO_CHAN)
            || GetSplendidStatus((int)GameConstData.SplendidType.TYPE_JING_YU)
            || GetSplendidStatus((int)GameConstData.SplendidType.TYPE_FU_KE);
    }

    public SplendidStatus levelGiveGift { get; set; }
    public void SetLevelGfitStatus(int status)
    {
        levelGiveGift = new SplendidStatus();
        // A positive status is stored as the type with status 1; otherwise the next gift level for
        // the current level is looked up in the LEVEL_GIFT table and stored with status 0, which
        // needs playerData set.
        if (status > 0)
        {
            levelGiveGift.type = status;
            levelGiveGift.status = 1;
        }
        else
        {
            int[][] array = SQLiteDataManager.GetInstance().GetConstDyadicArray((int)GameConstData.LEVEL_GIFT, 4);
            levelGiveGift.type = GameUtils.GetNextGiftLevelInfo(array, playerData.level)[0];
            levelGiveGift.status = 0;
        }
    }

    public int onLineGiftLeftTime { get; set; }
    public int onLineGiftId { get; set; }
    public float soulForceLeftTime;
    private int soulForceMax;
    //在线礼包更新事件
    public UpdateUITime updateOnLineGiftTime;

    public void SetOnLineGiftInfo(List<int> onlineGift)
    {
        // Expects the id at index 0 and the remaining time at index 1; a null or empty list keeps
        // the previous values.
        if (onlineGift != null && onlineGift.Count > 0)
        {
            onLineGiftId = onlineGift[0];
            onLineGiftLeftTime = onlineGift[1];
        }
    }

    public void ReduceOnLineGiftTime()
    {
        // Stops at 0, and updateOnLineGiftTime fires only on calls that actually decrement.
        if (onLineGiftLeftTime > 0)
        {
            onLineGiftLeftTime--;
            if (updateOnLineGiftTime != null)
            {
                updateOnLineGiftTime();
            }
        }
    }
}
