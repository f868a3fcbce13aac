/*
 * Holds game-wide settings as public members of one class. Static fields can be reassigned while
 * the game runs: config address, platform id, version, update URLs and flags. Const values hold
 * prices, limits, level caps and item or story ids. Nothing here reads or writes these values
 * itself. The fields version, isRelease, isRecharge, ResUrl, updateurl, randomNum and KEY share
 * their names with the properties of Config, and configUrl, loginPlatform and UC_debugModel share
 * theirs with Config_Local.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalConfig
{	
	/// <summary>
	/// Each member takes its value from a PlatformType constant, so converting a LoginAccountType
	/// to its underlying integer gives the matching platform value, and casting that integer back
	/// gives the same member.
	/// </summary>
	public enum LoginAccountType
	{
		DEBUG_ACCOUNT = PlatformType.TYPE_DEBUG,
		PRIVIVIA_ACCOUNT = PlatformType.TYPE_DOUYER,
	}
	
	#region NETConfig
	/// <summary>
	/// config路径
	/// </summary>
	public static string configUrl = "http://config.example/uc/android/Config.txt";
	/// <summary>
	/// Static rather than const, so the default 102 can be overwritten at runtime, unlike the const
	/// values further down.
	/// </summary>
	public static int loginPlatform = 102;//平台ID
	public static bool UC_debugModel = false;
	#endregion
	
	public static bool isRelogin = false;
	#region VersionConfig
	/// <summary>
	/// 版本
	/// </summary>
	public static string version = "1.0.0";
	/// <summary>
	/// Has no initializer, so it is null until assigned; ResUrl, updateurl, randomNum and KEY also
	/// start null, and isRecharge starts false.
	/// </summary>
	public static string ResVersion;
	/// <summary>
	/// 是否为发布版本
	/// </summary>
	public static bool isRelease = true;

    /// <summary>
    /// 开启充值
    /// </summary>
    public static bool isRecharge ;

    /// <summary>
    /// 资源更新URL
    /// </summary>
    public static string ResUrl;
    
    /// <summary>
    /// 资源更新URL
    /// </summary>
    public static string updateurl;

 	/// <summary>
 	/// 异常码
 	/// </summary>
 	public static string randomNum;

  	/// <summary>
  	/// key
  	/// </summary>
  	public static string KEY;
	#endregion
	
	/// <summary>
	/// Const values are copied into every expression that uses them at compile time, so changing
	/// one needs a rebuild of the code that reads it; the static fields above are read at each use
	/// instead.
	/// </summary>
	public const int RMB_TO_STONE = 100;

	public const int CHAT_MAX_COUNT = 80;
	public const int CHAT_WAITE_SECOND = 5;
	

	public const int RECOVERY_SHENSHI_TIME = 360;
	public const int RECOVERY_SOULFORCE_TIME = 1800;
	public const int ENERGY_MAX = 100;
	public const int ENERGY_ADD_BUFF = 501;
	
	public const int ENERGY_REDUCE_BUFF = 502;
	
	/// <summary>
	/// Creating and joining a faction both need level 20 here, but they are separate constants, so
	/// changing one leaves the other as it is.
	/// </summary>
	public const int CREATE_FACTION_SILVER = 1000000;
	public const int CREATE_FACTION_STONE = 100;
	public const int CREATE_FACTION_LEVEL = 20;
	public const int APPLY_FACTION_LEVEL = 20;
	
	/// <summary>
	/// The three skill tiers step up in cost: build and contribution go 100, 200, 1000, while the
	/// price moves from 10000 silver for the common tier to 20 and then 100 stone.
	/// </summary>
	public const int LEARN_COMMON_SKILL_SILVER = 10000;
	public const int LEARN_COMMON_SKILL_BUILD = 100;
	public const int LEARN_COMMON_SKILL_CONTRIBUTION = 100;
	
	public const int LEARN_SPIRIT_SKILL_STONE = 20;
	public const int LEARN_SPIRIT_SKILL_BUILD = 200;
	public const int LEARN_SPIRIT_SKILL_CONTRIBUTION = 200;
	
	public const int LEARN_GOD_SKILL_STONE = 100;
	public const int LEARN_GOD_SKILL_BUILD = 1000;
	public const int LEARN_GOD_SKILL_CONTRIBUTION = 1000;
	
	
	/// <summary>
	/// Kept as an hour:minute string, so it has to be parsed before it can be compared with a clock
	/// time.
	/// </summary>
	public const string SHOP_REFRESH_TIME = "21:00";
	
	public const int FIRST_RECHARGE_TIMES = 3;
	public const int RMP_2_LINSHI_TIMES = 10;
	
	public const int PROPS_GET_CARD_SYMBOL = 31001;
    public const int First_RECHARGE_GIFT_SYMBOL = 44001;//首冲大礼包
	
	/// <summary>
	/// Ten single draws at 300 would cost 3000, so the ten-draw price of 2800 is 200 less than
	/// buying the draws one at a time.
	/// </summary>
	public const int TEN_GET_CARD_NEED_SOUL_STONE = 2800;//十次灵池抽卡需要元宝，配表后改为符号
	public const int ONE_GET_CARD_NEED_SOUL_STONE = 300;//单次灵池抽卡需要元宝

	public const int GET_CARD_NEED_PROPS_NUM = 1;
	public const int GET_CARD_NEED_PROPS_TEN = 10;
	
	public const int SUTRA_REFINE_NEED_VIP_LEVE = 6;//vip是否开放法宝炼化
	
	public const int SUTRA_REFINE_MACTH_QUOTIETY = 1;
	/// <summary>
	/// The month-card name, price and stone amount are strings, so any arithmetic on the price or
	/// amount needs parsing first.
	/// </summary>
	public const string MONTH_CARD_NAME = "300灵石月卡礼包";
	public const string MONTH_CARD_RMB = "20";
	public const string MONTH_CARD_GET_STONE =  "120";
	#region Input Name
	public const int MIN_INPUT_NAME = 2;
	public const int MAX_INPUT_NAME = 6;
	
	public const int MAX_FACTION_INPUT_NAME = 7;
	
	public const int MAX_INPUT_REGOSTER_NAME = 16;
	
	public const int RESET_USER_NAME_NEED_SOUL_STONE = 100;
	#endregion
	
	public const int ACTIVITY_BATTLE_MONSTER_PRE_STORY = 29;
	
	public const int ACTIVITY_BATTLE_MONSTER_WIN_STORY = 31;
	
	public const int ACTIVITY_BATTLE_MONSTER_FAIL_STORY = 30;
	
	public const int ACTIVITY_BATTLE_PVP_WIN_STORY = 32;
	
	public const int ACTIVITY_BATTLE_PVP_FAIL_STORY = 33;
	
	public const int ACTIVITY_3_BATTLE_BG = 3;
	
	public const int PROP_SYMBOL_HUI_SHEN_DAN = 11001;
	public const int GOODS_SYMBOL_HUI_SHEN_DAN = 1;

	public const int RANK_EXCHANGE_REFRESH_NEED_STONE = 100;
	public const int RANK_RESET_CHALLENGE = 50;
	
	public const int RANK_TOP_NUM = 20;//当前竞技场显示排名靠前的玩家
	
	public const int TASK_AWARD_10 = 47001;
	public const int TASK_AWARD_60 = 47002;
	public const int TASK_AWARD_100 = 47003;
	
	public const int GROW_UP_GUIDE_GAP = 10000;
	public const int NOT_SHOW_UPGRADE_VIEW = 6;
	
	public const int PLAYER_FINAL_LEVEL = 60;
	
	public const int CARD_FINAL_LEVEL = 60;
	
	public const int SUTRA_FINAL_LEVEL = 120;
	
	public const int SUTRA_REFINE_FINAL_LEVEL = 12;
	

	public const int SOUL_STONE_SYMBOL = 24002;
	public const int SOUL_POWER_SYMBOL = 24001;
	public const int SOUL_REPUTATION_SYMBOL =24003;
	public const int SHESHI_SYMBOL = 24004;
	public const int SOUL_FACTION_CONTRIBUTE_SYMBOL = 24005;
	
	public const float SUTRA_REFINE = 0.075f;
	

	
	public const int SHOW_ANMI_STARLEVER = 8;//显示暗彩的NPC星级
	
	public const int FRIEND_SEND_MAX = 10;
	public const int FRIEND_RECEIVE_MAX = 10;
	public const int ELITE_MAX = 3;//精英副本挑战次数
	public const int SWEEP_MAX = 30;//副本扫荡最大次数限制
	public const int BATCH_USE_MAX = 30;//批量使用物品最大次数
	
	public const int EXPCARD_TYPE = 5;
	public const int SPRITE_TYPE = 2;
	public const int SPRITE_PROP_TYPE = 7;
	
	public const int SPRITE_EQUIP_MAXNUM = 3;//魂器装备格子数
	
	public const int SOUL_FORCE_PROP_SYMBOL = 12001;
	public const int PROTECT_TIME_PROP_SYMBOL = 13001;
	
	public const int BUY_PROTECT_TIME_PRICE = 50;//购买保护时间单价
	
	public const int GUIDE_SPRITE_SKILL_SYMBOL = 50601;
	
	public const int MONTHCARD_LEFT = 3;//月卡剩余天数
	public const int MONTHCARD_TOTAL = 30;//月卡总天数
	
	public const string UI_MUSIC = "Music_UI";
	
	public const int BUILD_SOUL_STON_SYMBOL =	22005	;//建造魂石图标
	
	public const int ADD_EXP_SYMBOL =1;     //增加经验的经验卡
	public const int ADD_SOULPOWER_SYMBOL =2 ;//增加英魂的英魂卡
	

    /// <summary>
    /// 设置是否已查看引导
    /// </summary>
    public static bool isShowGuide = true;

    /// <summary>
    /// Result codes are strings, so they must be compared with string equality, not against an
    /// integer.
    /// </summary>
    public const string RESULT_CODE_SUCCESS = "200";
    public const string RESULT_CODE_FAIL = "500";

    public const int SKILL_NUM = 7;//魂灵技能数量
    
    public const int PASSWORD_MIN_LEN = 4 ;       //最小密码长度
    public const int PASSWORD_MAX_LEN = 12;        //最大密码长度

    /// <summary>
    /// From here to SPRITE_GUIDE_SYMBOL the values are small distinct integers (1 to 18, then 21,
    /// 22 and 24 to 26), unlike the amounts elsewhere, so each name maps to its own number; giving
    /// two names the same value would make them indistinguishable.
    /// </summary>
    public const int FACTION_ENCOURAGE_ADD_ATK = 1;//公会鼓舞，攻击力加成

    public const int FACTION_ENCOURAGE_ADD_CONTRIBUTE = 2;//公会鼓舞，贡献提升

    public const int FACTION_ENCOURAGE_COST =3;//公会鼓舞，鼓舞费用

    public const int FACTION_OPEN_LEVEL_LIMIT = 4;//公会开启等级

    public const int FACTION_RESET_COST = 5;//公会鼓舞，重置花费

    public const int TOWER_CONSUME_TIME = 6;//无尽之塔，消耗时间

    public const int TOWER_FINISH_CONSUME_STONE = 7;//无尽之塔，快速消灭副本消耗灵石

    public const int TOWER_RESET_TIMES = 8;//无尽之塔，重置次数
    
    public const int SOUL_FORCE_MAX = 9;//灵力最大值
    
    public const int PROTECT_TIME_MAX = 10;//保护时间最大值
    
    public const int LUCKWHELL_MULTI_PRICE = 11;//招财转盘，洗牌消耗积分
	
	public const int LUCKWHEEL_SINGLE_PRICE = 12;//招财转盘，抽未翻牌的内容消耗积分
	
	public const int LUCKWHELL_MULTI_TIMES = 13;//招财转盘，洗牌次数
	
	public const int GET_CARD_SINGLE_PRICE = 14;//灵池抽卡，单次抽卡消耗灵石
	
	public const int GET_CARD_MULTI_PRICE = 15;//灵池抽卡，十次抽卡消耗灵石
    
    public const int RMB_TO_STONE_RATE = 16;//充值，充值价格与灵石转换汇率
    
    public const int CARD_CONVERT_RULE = 17;//卡牌转换灵石，压榨比例规则
    
    public const int CARD_EXCHANGE_MAX = 18;//压榨，最大转换配置
    
    public const int LEVEL_GIFT_RULE = 21;
    
    public const int WORLD_BOSS_GUWU_COST = 22;
    
    public const int AID_PERCENT = 24;
    
    public const int SCROLL_TXT_TIME = 25;
    
    public const int SPRITE_GUIDE_SYMBOL = 26;
    /// <summary>
    /// The only collection here: a List in a static field, so any code can add, remove or replace
    /// entries at runtime and every reader sees the change; it starts with six entries.
    /// </summary>
    public static List<int> FIGHT_CAPACITY_GIFTS = new List<int>(){44301,44301,44302,44303,44304,44305};
    
    #region 定位，缩略图attch
    /// <summary>
    /// 关卡内容缩略图是否打开
    /// </summary>
    public static bool isPVP = false;
    #endregion
    /// <summary>
    /// VIP的最高等级
    /// </summary>
    public static int VIP_MAX = 20;
}
