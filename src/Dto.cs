/*
 * Holds the data shapes used with the server: network route records, activity and boss records,
 * battle requests and results, and RegisterPush, which subscribes handlers to faction and friend
 * push events on the NetManager request singletons. Each push handler reads EventBase.eventValue,
 * casts it to a CommonResult of the payload type it expects, and then sets a HomeTipsManager
 * new-message flag, shows a tip, or sends the player home through SceneSwitch. Battle results
 * nest: BattleData keeps a list of AttackArray rounds, each an array of Attack records that name
 * their Attacker slots and the AttackTarget outcomes, with BuffAttack effects on both sides. The
 * RegisterPush handlers only run for pushes that arrive after the matching Register method has
 * been called.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Collections.Generic;
using SimpleJson;

/// <summary>
/// Bundles everything about one request: its numeric type, the route, the payload both as a
/// JsonObject and as a string, and a callback that takes a JsonObject.
/// </summary>
public class ReRequestData
{
    public string route;
    public JsonObject jsonData;
    public string jsonDataStr;
    public int type;
    public Action<JsonObject> eventCallback;

    public ReRequestData()
    {
    }

    /// <summary>
    /// Stores the given references as they are, and msg becomes jsonDataStr. Nothing checks that
    /// jsonData and msg describe the same payload.
    /// </summary>
    public ReRequestData(int type, string route, JsonObject jsonData, string msg, Action<JsonObject> action)
    {
        this.type = type;
        this.route = route;
        this.jsonData = jsonData;
        jsonDataStr = msg;
        eventCallback = action;
    }
}

/// <summary>
/// Pairs a route name with the EventDispatcher callback to invoke for it.
/// </summary>
public class RouteData
{
    public string route;
    public EventDispatcher.EventCallback eventCallback;

    public RouteData()
    {
    }

    public RouteData(string route, EventDispatcher.EventCallback eventCallback)
    {
        this.route = route;
        this.eventCallback = eventCallback;
    }
}

public class RegisterPush
{
    public RegisterPush()
    {
    }

    /// <summary>
    /// Both handlers go onto the FactionDataReq singleton, so calling this twice may register them
    /// twice, depending on how that class stores handlers.
    /// </summary>
    public void RegisterFactionDismissPushData()
    {
        NetManager.FactionDataReq.GetInstance().RegisterReceiveFactionDismiss(ReceiveFactionDismissPushData);
        NetManager.FactionDataReq.GetInstance().RegisterFactionMsg( ReceiveFactionInvitePushData);
    }

    /// <summary>
    /// Handles faction message pushes. The bool payload is written straight into new-message flag
    /// 18, so a false payload clears the flag as well as a true one setting it.
    /// </summary>
    void ReceiveFactionInvitePushData(EventBase eb)
    {
        object eventValueObj = eb.eventValue;
        if (eventValueObj != null)
        {
            // An explicit cast of a non-null object of another type throws InvalidCastException
            // here, so the pusher must send exactly CommonResult<bool>.
            CommonResult<bool> data = (CommonResult<bool>)eventValueObj;

            if (data == null)
            {
                return;
            }
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(18, data.data);
        }
    }

    /// <summary>
    /// Handles faction dismissal pushes. Only status 1 is acted on, and only while
    /// SceneSwitch.curUI is 14. Any other status or screen leaves the client untouched.
    /// </summary>
    void ReceiveFactionDismissPushData(EventBase eb)
    {
        GLogger.Log("=============faction faction faction faction =======");
        object obj = eb.eventValue;
        if (obj != null)
        {
            CommonResult<FactionStatusData> data = (CommonResult<FactionStatusData>)obj;

            if (data == null)
            {
                return;
            }
            if (data.data.status == 1)
            {

                // On any other screen the handler returns early, so the tip and
                // FactionDataManager.ClearAll are skipped as well.
                if (SceneSwitch.curUI != 14)
                {
                    return;
                }
                // Order matters here: navigate home first, then dispatch the common tip event for
                // 2 seconds, then drop all cached faction data.
                SceneSwitch.GetInstance().toHome();
                EventDispatcher.GetInstance().DispatchEvent(CommonMesgTips.SHOW_COMM_MSG_TIPS, new CommonMesgTips.ShowMsg(
                    "宗门已经解散!", 2f));
                FactionDataManager.GetInstance().ClearAll();
            }
        }
    }

    public void RegisterFactionFirePushData()
    {
        NetManager.FactionDataReq.GetInstance().RegisterReceiveFactionFire(ReceiveFactionFirePushData);
    }

    /// <summary>
    /// Handles removal-from-faction pushes. It follows the dismiss handler's status 1 and screen 14
    /// checks, but shows the tip through GameUtils and leaves FactionDataManager's data in place.
    /// </summary>
    void ReceiveFactionFirePushData(EventBase eb)
    {
        GLogger.Log("=============faction faction faction faction =======");
        object obj = eb.eventValue;
        if (obj != null)
        {
            CommonResult<FactionStatusData> data = (CommonResult<FactionStatusData>)obj;

            if (data == null)
            {
                return;
            }
            if (data.data.status == 1)
            {
                if (SceneSwitch.curUI != 14)
                {
                    return;
                }
                SceneSwitch.GetInstance().toHome();
                GameUtils.showTipsMsg("你被移出宗门!", 2f);
            }
        }
    }

    /// <summary>
    /// Registers three friend handlers on the FriendDataReq singleton: add-friend replies, invites,
    /// and receivable gifts or counts.
    /// </summary>
    public void RegisterAddFriendsPushData()
    {
        NetManager.FriendDataReq.GetInstance().RegisterAddFriend(ReceiveAddfriendPushData);
        NetManager.FriendDataReq.GetInstance().RegisterFriendInvite(RegisterFriendInviteData);
        NetManager.FriendDataReq.GetInstance().RegisterCanReceive(RegisterFriendCanReceiveData);
    }

    /// <summary>
    /// Handles add-friend results. Only status 3 produces a visible tip, and other status values
    /// are ignored.
    /// </summary>
    void ReceiveAddfriendPushData(EventBase eb)
    {
        GLogger.Log("=============faction faction faction faction =======");
        object obj = eb.eventValue;
        if (obj != null)
        {
            CommonResult<FriendRefused> data = (CommonResult<FriendRefused>)obj;

            if (data == null)
            {
                return;
            }
            if (data.data.status == 3)
            {
                string title="拒绝您的添加请求";
                // Shown for 4 seconds, twice as long as the faction tips.
                GameUtils.showTipsMsg(title, 4f);
            }
        }
    }
    /// <summary>
    /// Sets flag 1 to true for any non-null CommonResult&lt;bool&gt;, whatever its data value. This
    /// differs from the faction message handler, which copies the value.
    /// </summary>
    void RegisterFriendInviteData(EventBase eb)
    {
        object obj = eb.eventValue;
        if (obj != null)
        {
            CommonResult<bool> data = (CommonResult<bool>)obj;
            if (data == null)
            {
                return;
            }
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(1, true);
        }   
    }

    /// <summary>
    /// The payload is a count. For example, data 0 or -1 leaves flag 4 as it was, while 3 sets it.
    /// This handler only ever raises the flag and never clears it.
    /// </summary>
    void RegisterFriendCanReceiveData(EventBase eb)
    {
        object obj = eb.eventValue;
        if (obj != null)
        {
            CommonResult<int> data = (CommonResult<int>)obj;
            if (data == null)
            {
                return;
            }
            if (data.data > 0)
            {
                HomeTipsManager.GetInstance().SetHasNewMsgFlag(4, true);
            }
        }
    }
}
/*************************************************************/
public class ConSume{

	/// <summary>
	/// Cost of an activity in two resources. Output below has the same two fields for what it
	/// yields.
	/// </summary>
	public int deityPower;
	
	public int soulPower;
	
	public ConSume(){
	}

}
/*************************************************************/
public class Output{

	public int deityPower;
	
	public int soulPower;
	
	public Output(){
	}

}
/*************************************************************/
public class Branch{

	/// <summary>
	/// The two alternative story sequences a branch can take.
	/// </summary>
	public List<StoryItem >choice1;
	
	public List<StoryItem >choice2;
	
	public Branch(){
	}

}
/*************************************************************/
public class ProcessData{

	/// <summary>
	/// Story content in three parts: a plot list, a branch between two choices, and a closing plot
	/// list.
	/// </summary>
	public List<StoryItem >firstPlot;
	
	public Branch branch;
	
	public List<StoryItem >lastPlot;
	
	public ProcessData(){
	}

}
/**
* 活动信息：
*/
/*************************************************************/
public class ActivityData{

	public ActivityData(){
	}

	/// <summary>
	/// Static activity description with its cost, yield and story process attached.
	/// </summary>
	public int type{
		get;
		set;
	}

	public string name{
		get;
		set;
	}

	public string description{
		get;
		set;
	}

	public int times{
		get;
		set;
	}

	public int minLevel{
		get;
		set;
	}

	public ConSume consume{
		get;
		set;
	}

	public Output output{
		get;
		set;
	}

	public ProcessData process{
		get;
		set;
	}

}
/*************************************************************/
public class BossHpData{

	public BossHpData(){
	}

	/// <summary>
	/// Boss state: the list of recorded damage values, remaining hp and the floor the boss is on.
	/// </summary>
	public List<int >demageHis{
		get;
		set;
	}

	public int leftHp{
		get;
		set;
	}

	public int floor{
		get;
		set;
	}

}
/*************************************************************/
public class BuyActivityNumData{

	public BuyActivityNumData(){
	}

	/// <summary>
	/// Cost in soul stones and the number of activity attempts that cost buys.
	/// </summary>
	public int soulStone{
		get;
		set;
	}

	public int times{
		get;
		set;
	}

}
/*************************************************************/
public class TimeGapItem{

	/// <summary>
	/// One time window, given as a start and end DateTime.
	/// </summary>
	public DateTime start;
	
	public DateTime end;
	
	public TimeGapItem(){
	}

}
/**
* 进入活动需要用到的参数/返回的数据
*/
/*************************************************************/
public class EnterActivityData {

    public EnterActivityData() { }

    /**
    * 活动副本代号
    */

    public int id { get; set; }

    /**
    * 活动ID (服务器新加)
    */

    public int mark { get; set; }

    /**
    *序号
    */
    public int sequence { get; set; }

    /**
    * 活动类型
    */
    public int type { get; set; }


    /**
    * 活动名称
    */
    public string name { get; set; }


    /**
    * 已挑战次数
    */
    public int times { get; set; }

    /// <summary>
    /// Kept alongside times with no comment of its own. Its relation to times is not defined here.
    /// </summary>
    public int battleTimes { get; set; }

    /**
    * 开启等级
    */
    public int minLevel { get; set; }

    /**
    * 开启时间
    */
    public List<TimeGapItem> openTime { get; set; }

    /**
    * 到下次开启活动间隔时间
    */
    public int countDown { get; set; }

    /**
    * 挑战奖励信息
    */
    public string output { get; set; }

    /**
    * 已经购买次数
    */
    public int buyTimes { get; set; }
    /**
    * 已经完成的进度值
    */
    public int schedule { get; set; }

    public DateTime updateTime { get; set; }
    
    /// <summary>
    /// Windows with double rewards, with isDoubleTimeOpen as an int flag next to them.
    /// </summary>
    public List<TimeGapItem> doubleTimes { get; set; }

    public int isDoubleTimeOpen { get; set; }

    //静态比较函数
    public static int SortBySeq(EnterActivityData data1, EnterActivityData data2)
    {
        // Ascending comparison by sequence, in the Comparison<EnterActivityData> shape that
        // List.Sort accepts. For example, sequences 2 and 5 give -1, 5 and 2 give 1, and equal
        // values give 0. Both arguments are dereferenced, so a null entry throws
        // NullReferenceException.
        int result=0;
        if(data1.sequence < data2.sequence)
        {
            result=-1;
        }else if(data1.sequence > data2.sequence)
        {
            result=1;
        }
        return result;
        
    }
};
/**
* 活动类型：
*/
public class ActivityType {

	/**
	 * 唤神
	 */
	public const int HuiShen=1;

	/**
	 * 万林
	 */
	public const int WanLin=2;

	/**
	 * 蓬莱
	 */
	public const int PengLai=3;

	/**
	 * 天地
	 */
	public const int TianDi=4;

	/**
	 * 觅天
	 */
	public const int MiTian=5;

	/**
	 * 符文
	 */
	public const int FuWen=6;

	/**
	 * 五行
	 */
	public const int WuXing=7;

	/*九重天*/
	public const int nineTower = 8;
};
/*************************************************************/
public class MTZZResultData{

	public MTZZResultData(){
	}

	/// <summary>
	/// Outcome of one event in this mode: a wallet change, a beast fight, a quitting fight or a
	/// false alarm. Which of these are set depends on the data received.
	/// </summary>
	public WalletEvent wallet{
		get;
		set;
	}

	public MTZZBattle killBeast{
		get;
		set;
	}

	public MTZZBattle quitting{
		get;
		set;
	}

	public FalseAlarm falseAlarm{
		get;
		set;
	}

}
/*************************************************************/
public class MTZZBattle{

	public MTZZBattle(){
	}

	public int flag{
		get;
		set;
	}

	public BattleData process{
		get;
		set;
	}

	public DuplicateMonsterData opponent{
		get;
		set;
	}

	/// <summary>
	/// Builds a new list on every call, with either zero or one element. A null opponent gives an
	/// empty list, so callers can iterate without a null check.
	/// </summary>
	public List<DuplicateMonsterData >getMonsterList(){

		List<DuplicateMonsterData >result=new List<DuplicateMonsterData >();
		if(opponent != null){
			result.Add(opponent);
		}
		return result;
	}

}
/*************************************************************/
public class FalseAlarm{

	public FalseAlarm(){
	}

	public string dialog{
		get;
		set;
	}

}
/*************************************************************/
public class WalletEvent{

	public WalletEvent(){
	}

	public int pickUpSoulPower{
		get;
		set;
	}

	public int soulPower{
		get;
		set;
	}

	public int addSoulPower{
		get;
		set;
	}

}
/*
* 九重天Boss信息
*/
public class NineTowerBossInfo
{
    /// <summary>
    /// Boss status for the tower mode: hp, timers, challenge counters and damage dealt, with int
    /// fields used as flags for isOver and isGuwu.
    /// </summary>
    public NineTowerBossInfo(){}

    public int cardImgSymbol { get; set; }

    public int floor { get; set; }

    public int leftHp { get; set; }

    public int totalHp { get; set; }

    public int challengeLeftTime { get; set; }
    public string nextOpentime { get; set; }
    public int isOver { get; set; }
    public int isGuwu { get; set; }

    public int challengeCount { get; set; }
    public int challengeConsume { get; set; }

    public int fightingTimes { get; set; }

    public int demage { get; set; }
};

public class AwardfuWen{

	public AwardfuWen(){
	}

	/// <summary>
	/// Rune activity reward: the settlement amounts plus soul power, soul stones and a highLevel
	/// value.
	/// </summary>
	public SettleAmount settleAmount{
		get;
		set;
	}

	public int soulPower{
		get;
		set;
	}

	public int soulStone{
		get;
		set;
	}

	public int highLevel{
		get;
		set;
	}

}
/*************************************************************/
public class SettleAmount{

	public SettleAmount(){
	}

	/**
	 * 方案一:奖励
	 */
	public int prize{
		get;
		set;
	}

	/**
	 * 方案二:奖励
	 */
	public int finalPrize{
		get;
		set;
	}

	public int addSoulPower{
		get;
		set;
	}

}
/*************************************************************/
public class Battle{

	public CardTeam player;
	
	public CardTeam enemy;
	
	public System.Collections.ArrayList cardsActions;
	
	private Battle(){

	}

	private void battle_Start(){
	}

	/// <summary>
	/// Runs start, then handles cardsActions as a queue: each pass runs cardAction_Action on
	/// element 0 and removes it, until the list is empty, then runs end. Any element that is not a
	/// CardAction throws InvalidCastException at the cast, and a null list throws before the loop.
	/// </summary>
	public void battle_Action(){

		battle_Start();
		while(cardsActions.Count != 0){

			int i=0;
			((CardAction)cardsActions[i]).cardAction_Action();
			cardsActions.RemoveAt(i);
			i++;
		}
		battle_End();
	}

	private void battle_End(){
	}

}
/*************************************************************/
public class Attack{

	public bool isUseQte;

	public Attack(){
	}

	/// <summary>
	/// The target array is stored in the objects property. campArrayBuff, buffOutput, the blood
	/// fields and all other properties keep their defaults until set.
	/// </summary>
	public Attack(Attacker[] attacker, AttackTarget[] attackTargetArray, int jointAttack, int attackSkill){

		this.attacker=attacker;
		objects=attackTargetArray;
		this.jointAttack=jointAttack;
		this.attackSkill=attackSkill;
	}

	/**
	 * 阵营buff
	 */
	public CampBuff[] campArrayBuff{
		get;
		set;
	}

	/**
	 * 进攻方
	 */
	public Attacker[] attacker{
		get;
		set;
	}

	/**
	 * 被攻击方，number=0表示进攻方普通攻击
	 */
	public AttackTarget[] objects{
		get;
		set;
	}

	/**
	 * 合击值
	 */
	public int jointAttack{
		get;
		set;
	}

	/**
	 * 攻击技
	 */
	public int attackSkill{
		get;
		set;
	}

	/**
	 * 是否出发过qte，0=未触发，1=触发
	 */
	public int triggerQTE{
		get;
		set;
	}

	/**
	 * 面杀
	 */
	public int aoe{
		get;
		set;
	}

	/**
	 * 进攻方的buff
	 */
	public BuffAttack[] buffOutput{
		get;
		set;
	}

	/**
	 * 进攻方能量
	 */
	public int energy{
		get;
		set;
	}

	/**
	 * 进攻方灵气状态
	 */
	public IntArray[] lingqiStatus{
		get;
		set;
	}

	/**
	 * 连击数
	 */
	public int combo{
		get;
		set;
	}

	/**
	 * 是否触发情节
	 */
	public int plot{
		get;
		set;
	}

	/**
	 * 召唤自动卡
	 */
	public Card[] callBoy{
		get;
		set;
	}

	/**
	 * 进攻方剩余血量
	 */
	public int surplusBlood{
		get;
		set;
	}

	/**
	 * 进攻方血量变化
	 */
	public int bloodChange{
		get;
		set;
	}

	/**
	 * 进攻方扣除的血量
	 */
	public int blood{
		get;
		set;
	}

	/**
	 * 进攻方掉卡片id列表
	 */
	public int[] dropCards{
		get;
		set;
	}

	/**
	 * 进攻方掉经书id列表
	 */
	public int[] dropSutras{
		get;
		set;
	}

	/**
	 * 进攻方掉道具id列表
	 */
	public int[] dropProps{
		get;
		set;
	}

	/**
	 * 进攻方掉专属法宝id列表
	 */
	public int[] dropFusions{
		get;
		set;
	}

	/**
	 * 进攻方获得的经验
	 */
	public int exp{
		get;
		set;
	}

	/// <summary>
	/// Reads the camp of the first attacker only. A null or empty attacker array throws.
	/// </summary>
	public int getCamp(){
		return attacker[0].camp;
	}
}
/*************************************************************/
public class IntArray{

	/// <summary>
	/// Wraps an int array so arrays of arrays, such as lingqiStatus, can be expressed as an array
	/// of objects.
	/// </summary>
	public int[] arr;
	
	public IntArray(){
	}

}
/*************************************************************/
public class AttackTarget{

	public AttackTarget(){
	}

	/// <summary>
	/// Sets position and blood results only. Flags such as isMiss and isCrit, buffs and drops stay
	/// at 0 or null.
	/// </summary>
	public AttackTarget(int camp, int slot, int index, int bloodChange, int surplusBlood){

		this.camp=camp;
		this.slot=slot;
		this.index=index;
		this.bloodChange=bloodChange;
		this.surplusBlood=surplusBlood;
	}

	public int camp{
		get;
		set;
	}

	public int slot{
		get;
		set;
	}

	public int index{
		get;
		set;
	}

	public int energy{
		get;
		set;
	}

	public int blood{
		get;
		set;
	}

	public int isMiss{
		get;
		set;
	}

	public int isCrit{
		get;
		set;
	}

	public BuffAttack[] buffs{
		get;
		set;
	}

	public BuffAttack[] attackerBuffs{
		get;
		set;
	}

	public int surplusBlood{
		get;
		set;
	}

	public int bloodChange{
		get;
		set;
	}

	public int[] dropCards{
		get;
		set;
	}

	public int[] dropSutras{
		get;
		set;
	}

	public int[] dropProps{
		get;
		set;
	}

	public int[] dropFusions{
		get;
		set;
	}

	public int soulStone{
		get;
		set;
	}

	public int soulPower{
		get;
		set;
	}

	public int exp{
		get;
		set;
	}

	public BattleCard battleCard{
		get;
		set;
	}

	public int directATK{
		get;
		set;
	}

	public int additionalATK{
		get;
		set;
	}

	public int additionalHeal{
		get;
		set;
	}

	public int heal2Self{
		get;
		set;
	}

}
/*************************************************************/
public class Attacker{

	/// <summary>
	/// The camp, slot and index triple locates a card on the field, the same triple AttackTarget
	/// uses for the receiving side.
	/// </summary>
	public Attacker(int camp, int slot, int index){

		this.camp=camp;
		this.slot=slot;
		this.index=index;
	}

	public Attacker(){
	}

	public int camp{
		get;
		set;
	}

	public int slot{
		get;
		set;
	}

	public int index{
		get;
		set;
	}

}
/**
* 战斗回合
*/
/*************************************************************/
public class BattleBout{

	public BattleBout(){
	}

	/// <summary>
	/// A round is just the sequence of attacks it contains, stored by reference.
	/// </summary>
	public BattleBout(Attack[] attackArray){

		this.attackArray=attackArray;
	}

	public Attack[] attackArray{
		get;
		set;
	}

}
/**
 * 玩家战斗上阵卡牌
 */
[System.Serializable]
public class BattleCardVo{

	public BattleCardVo(){
	}

	/// <summary>
	/// Which card goes into which slot in a battle request. The class is marked Serializable so it
	/// can be serialized with its owner.
	/// </summary>
	public BattleCardVo(int cardId, int slotNo){

		this.cardId=cardId;
		this.slotNo=slotNo;
	}

	public int cardId{
		get;
		set;
	}

	public int slotNo{
		get;
		set;
	}

}
/*************************************************************/
public class BattleData{

	/// <summary>
	/// Every reference property starts as an empty instance and winner starts at 0, a draw
	/// according to the winner comment. A freshly built BattleData therefore has no null members
	/// until something assigns one.
	/// </summary>
	public BattleData(){
		winner = 0;
		battleProcedure = new List<AttackArray>();
		settleAccounts = new SettleAccount();
		player = new Player();
		sumSettleAccounts = new SettleAccount();
		upgradeGift = new BoxGiftData ();
		battleInfo = new BattleInfo();
	}

	/**
	 * 0-平 1-玩家胜利 2-怪物胜利
	 */
	public int winner{
		get;
		set;
	}

	public List<AttackArray >battleProcedure{
		get;
		set;
	}

	public SettleAccount settleAccounts{
		get;
		set;
	}

	public Player player{
		get;
		set;
	}

	public SettleAccount sumSettleAccounts{
		get;
		set;
	}

	public BoxGiftData upgradeGift{
		get;
		set;
	}

	public BattleInfo battleInfo{
		get;
		set;
	}

}
/*************************************************************/
public class AttackArray{

	public AttackArray(){
	}

	/// <summary>
	/// The attacks of one step of the battle procedure, in array order.
	/// </summary>
	public Attack[] arr{
		get;
		set;
	}

}
/**
 * 战斗请求需要的参数
 */
/*************************************************************/
public class BattleDataReqParam{

	public BattleDataReqParam(){

	}

	/// <summary>
	/// fromActivity and activityId default to 0 for normal instance battles. playerCards is stored
	/// by reference, so later changes to the caller's list show up here.
	/// </summary>
	public BattleDataReqParam(int playerId, int areaSymbol, int instanceSymbol, int waveNo, List<BattleCardVo >playerCards, int fromActivity = 0, int activityId = 0){

		this.playerId=playerId;
		this.areaSymbol=areaSymbol;
		this.instanceSymbol=instanceSymbol;
		this.waveNo=waveNo;
		this.playerCards=playerCards;
		this.fromActivity = fromActivity;
		this.activityId = activityId;
    }

	/**
	 * 地区符号
	 */
	public int areaSymbol{
		get;
		set;
	}

	/**
	 * 玩家ID
	 */
	public int playerId{
		get;
		set;
	}

	/**
	 * 副本符号
	 */
	public int instanceSymbol{
		get;
		set;
	}

	/**
	 * 副本波次编号
	 */
	public int waveNo{
		get;
		set;
	}

	/**
	 * 活动计数
	 */
	public int fromActivity{
		get;
		set;
	}

	/**
	 * 活动ID
	 */
	public int activityId{
		get;
		set;
	}

	/**
	 * 玩家出战卡牌
	 */
	public List<BattleCardVo >playerCards{
		get;
		set;
	}

}
/*************************************************************/
public class BattleInfo{

	/// <summary>
	/// Per-battle progress numbers: the current damage and rank, task progress against its total,
	/// and a total damage value.
	/// </summary>
	public BattleInfo(){
	}

	/**
	 * 当前输出值
	 */
	public int damage{
		get;
		set;
	}

	/**
	 * 当前伤害排名
	 */
	public int rank{
		get;
		set;
	}

	/**
	 * 任务进度
	 */
	public int progress{
		get;
		set;
	}

	/**
	 * 任务总进度
	 */
	public int totalProgress{
		get;
		set;
	}

	/**
	 * 员工伤害总值
	 */
	public int totalDamage{
		get;
		set;
	}

}
/**
* 技能攻击对象的符号和效果
*/
/*************************************************************/
public class BuffAttack{

	public BuffAttack(){
	}

	/**
	 * 技能符号
	 */
	public int symbol{
		get;
		set;
	}

	/**
	 * 血量变化
	 */
	public int blood{
		get;
		set;
	}

	/**
	 * 是否有效果，0=无，1=有
	 */
	public int valid{
		get;
		set;
	}

	/**
	 * 根据符号获得相应的buff mark
	 * @return
	 */
	public int GetBuffMark(){
		// Looks up the buff row for this symbol in the local SQLite data. When no row exists, 0 is
		// returned instead of a mark, so callers always get an int.
		Buff tempBuff = SQLiteDataManager.GetInstance().GetBuffBySymbol(symbol);
		if (tempBuff == null) {
			return 0;
		}
		return tempBuff.mark;
	}

}
/*************************************************************/
public class CampBuff{

	/// <summary>
	/// Buffs output for one card position on a camp, addressed by the same camp, slot and index
	/// triple as Attacker.
	/// </summary>
	public CampBuff(){
	}

	/**
	 * 传给前台的测试参数
	 */
	public int camp{
		get;
		set;
	}

	public int slot{
		get;
		set;
	}

	public int index{
		get;
		set;
	}

	public BuffAttack[] buffOutput{
		get;
		set;
	}

}
