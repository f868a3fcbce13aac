/// <summary>
/// 文本和描述
/// </summary>
public class CNString
{

	/// <summary>
	/// Every const in these classes is copied into the code that reads it when that code is
	/// compiled, so a changed value reaches other assemblies only after they are rebuilt. The
	/// static string arrays further down are read at run time instead. Placeholders such as {0}
	/// follow composite formatting, so the arguments passed to string.Format must reach the highest
	/// index used, or a FormatException is thrown.
	/// </summary>
	public const string FAILD_GET_UPDATE_URL = "获取更新失败，请查看网络是否正常!";

	public const string FAILD_UC_LOGIN = "登录状态异常!"; // UC账号校验不过

	public const string DIS_CONNECT = "和服务器断开连接!";

	public const string ERROR_VERSION = "客户端版本错误，请更新客户端版本！";

	public const string NOT_CONNECT = "服务器关闭，请重新连接!";

	public const string SERVER_ERROR = "服务器异常!";

	public const string TIME_OUT_REQUEST = "请求超时！";

	public const string RECONNECT = "重试";

	public const string REFUSE = "取消";

	public const string GOLBAL_ERROR = "请求数据错误!";

	public const string NO_SAPCE = "背包已满，清理后再来吧！";

	public const string NO_SAPCE_CARD = "卡牌已满，清理后再来吧！";

	public const string NO_SAPCE_SUTRA = "法宝已满，清理后再来吧！";

	public const string NO_SAPCE_PROP = "道具已满，清理后再来吧！";

	/// <summary>
	/// The embedded \n splits the message into two lines wherever it is shown, and the comma before
	/// it stays at the end of the first line.
	/// </summary>
	public const string OLD_GAME_VERSION = "有新版本啦！为了更好的游戏体验，\n请下载并安装新客户端。";

	/// <summary>
	/// The single argument is inserted as-is with no surrounding punctuation:
	/// string.Format(OPEN_FUNCTION_DESC, "宗门") yields "恭喜您解锁了宗门".
	/// </summary>
	public const string OPEN_FUNCTION_DESC = "恭喜您解锁了{0}";

	/// <summary>
	/// Takes the required level as its only argument, so string.Format(OPEN_FUNCTION_NEED_LEVEL,
	/// 20) gives "该功能20级开放！". OPEN_FUNCTION_TIP below uses the same single level argument in a
	/// shorter form.
	/// </summary>
	public const string OPEN_FUNCTION_NEED_LEVEL = "该功能{0}级开放！";

	public const string EMPTY = "无";

	public const string INPUT_OTHER_PLAYER = "请输入其他玩家！";

	public const string GET_AWARD_SUCCESS = "领取成功";

	public const string GET_AWARD_FAIL = "领取失败";

	/// <summary>
	/// The one argument lands just before the literal "M", so passing 35 produces "(共计35M)". No
	/// unit conversion happens here, so the caller must already hold the size in that unit. The
	/// text holds several \n breaks, including a trailing one.
	/// </summary>
	public const string DOWNLOAD_TIPS = "为了更好的游戏体验，建议\n在WIFI环境下载资源(共计{0}M)。\n\n是否继续？\n";

	public const string DOWN_RES_ERROR = "下载资源失败，请重试！";

	public const string DOWN_RES_ERROR2 = "配置数据获取失败，请重试！";

	/// <summary>
	/// Starts with a space so it can be appended directly after a name: "攻击" + string.Format(PLUS,
	/// 5) gives "攻击 +5".
	/// </summary>
	public const string PLUS = " +{0}";

	/// <summary>
	/// Holds only the prefix, with no placeholder, so the level number has to be appended by the
	/// reader: "LV." + 12 gives "LV.12".
	/// </summary>
	public const string LEVEL = "LV.";

	public const string NO_RECHARGE = "充值功能敬请期待！";

	public const string QUIT_GAME = "是否退出游戏！";

	public const string OPEN_FUNCTION_TIP = "{0}级开启";

	/// <summary>
	/// Only the unit character for ten thousand is stored here. Any division of the number by 10000
	/// must be done by the code that appends it.
	/// </summary>
	public const string Not_WAN = "万";

	public const string FIGHT_POWER = "战斗力";

	/// <summary>
	/// A DateTime custom format pattern. yyyy is the four-digit year, MM the two-digit month
	/// (lowercase mm would mean minutes) and dd the two-digit day, while the Chinese characters are
	/// copied literally into the output.
	/// </summary>
	public const string DATA_TIME = "yyyy年MM月dd日";

	public const string PAGE_TITLE = "页";

	public const string ALREADY_ACTIVE = "已激活:";

	public const string CAN_GET = "可领取";

	public const string ALREADY_GET = "已领取";

	public const string WAIT_TIP = "努力加载中，请哥哥稍候...";
    //好友
    public class FriendsStr
    {
        /// <summary>
        /// Nested classes like this one only group names, which are reached as
        /// CNString.FriendsStr.DELETE_SUC. They hold no instance state and need no construction.
        /// </summary>
        public const string DELETE_SUC = "删除好友成功!";
        public const string SEARCH_RESULT = "该玩家不存在，请重新查找！";
        public const string ADD_FRIEND_SUC = "好友申请发送成功，请等待！";
        public const string SELF_LIMIT_MAX = "好友数量已达上限！";
        public const string FRIEND_LIMIT_MAX = "您邀请的好友总人数达到上限!";
        public const string FRIEND_DELETE_CONFIRM = "确定要删除该好友吗？";
        public const string NO_INPUT = "请输入搜索内容";
        public const string ADD_ALREADY = "已是好友";
        public const string SEND_MSG_ALREADY = "已发申请";
        public const string OTHER_REFUSED = "拒绝您的添加请求";
        public const string SEND_GIFT_NOTIMES_ERROR = "已到今日送出上限，明天继续吧~";
        public const string SEND_GIFT_SENDED_ERROR = "已经向该玩家赠送过了";
        public const string SEND_GIFT_ALL_ERROR = "已经向所有好友赠送过了";
        public const string SEND_GIFT_SUCCESS = "赠送成功";
        public const string SEND_GIFT_ERROR = "赠送失败";
        public const string RECEIVE_GIFT_NOTIMES_ERROR = "已到今日领取上限，明天继续吧~";
        public const string RECEIVE_GIFT_RECEIVED_ERROR = "已经领取过了";
        public const string RECEIVE_GIFT_NO_ERROR = "没有可领取的";
        public const string RECEIVE_GIFT_ERROR = "领取失败";
        /// <summary>
        /// The argument is the amount gained, so string.Format(RECEIVE_GIFT_SUCCESS, 5) shows
        /// "领取成功，神识 +5".
        /// </summary>
        public const string RECEIVE_GIFT_SUCCESS = "领取成功，神识 +{0}";
        /// <summary>
        /// Takes two arguments printed around a slash: string.Format(GIFT_NUM, 3, 5) gives "3/5".
        /// Passing only one argument throws FormatException because index 1 is required.
        /// </summary>
        public const string GIFT_NUM = "{0}/{1}";
        public const string INTERCHANGE = "切磋";
    }

    //挑战
    public class BattleStr
    {
        /// <summary>
        /// The level argument goes before "级". This line covers the 2x speed-up and
        /// NOT_ENOUGH_LEVEL3 covers the 3x one, so each message needs its own level value.
        /// </summary>
        public const string NOT_ENOUGH_LEVEL = "{0}级开启2倍加速功能！";
		public const string NOT_ENOUGH_LEVEL3 = "{0}级开启3倍加速功能！";
        public const string NOT_RESET_TIMES = "今日重置次数已经用完";
        public const string SWEEP_POWER_NOT_ENOUGH = "神识不足！";
        public const string SWEEP_TIMES_NOT_ENOUGH = "探索次数不足！";
        public const string SWEEP_TITLE = "第{0}次";
        /// <summary>
        /// The limit of 30 is literal text, not a placeholder. If the real sweep limit changes,
        /// this message stays the same unless it is edited too.
        /// </summary>
        public const string SWEEP_MAX_TIMES = "每回最多可扫荡30次";
        /// <summary>
        /// The \n puts the VIP note on its own line. The VIP level 2 here is literal, unlike
        /// SKIP_CONDITION2 and SWEEP_MUST_PASS, which take the VIP level as {0}.
        /// </summary>
        public const string SKIP_CONDITION_3START = "3星通关后可以使用\n(Vip2可直接使用此功能)";
        public const string SKIP_CONDITION = "通关一次后可以使用";
        public const string SKIP_CONDITION2 = "Vip{0}才可以使用此功能";
        public const string SWEEP_MUST_PASS = "Vip{0}通关后可使用此功能";
        /// <summary>
        /// Takes a label and an amount, and only the amount sits inside the bracketed hex tag
        /// closed by [-]. string.Format(ADD_EXTRA_VALUE, "攻击", 30) yields "攻击 [00bd1b]+30[-]".
        /// </summary>
        public const string ADD_EXTRA_VALUE = "{0} [00bd1b]+{1}[-]";
    }
    public class FightingCapacityShowStr
    {
        public const string GOTO_MESSAGE_TO_SEE_GIFT = "您的奖励已经发送至您的邮箱";
        public const string Get_ALL_GIFTS = "您已获得全部奖励";
        public const string PACKGE_ROOM_NOT_ENOUGH = "背包空间不足，请至邮箱查收奖励";

        /// <summary>
        /// Holds five comma-separated entries, each made of a bracketed hex tag, a bracketed title
        /// and a closing [-]. None contains a comma itself, so splitting on ',' gives indexes 0 to
        /// 4, and entries 2, 3 and 4 are identical. CHENG_HAO_PVP below has the same five-entry
        /// layout.
        /// </summary>
        public const string CHENG_HAO_FIGHT = "[ee8200][九天至仙][-],[fee300][九天真王][-],[ff8ae8][九天上仙][-],[ff8ae8][九天上仙][-],[ff8ae8][九天上仙][-]";
        public const string CHENG_HAO_PVP = "[ee8200][三界仙帝][-],[fee300][三界仙尊][-],[ff8ae8][三界仙王][-],[ff8ae8][三界仙王][-],[ff8ae8][三界仙王][-]";
        public const string FIGHT_NUMBER = "今日剩余次数：{0}";
            }
    //背包
    public class PackgeStr
    {
        public const string NOT_ENOUGH_GOLD_KEY = "黄金钥匙不足";
        public const string NOT_ENOUGH_SILVER_KEY = "白银钥匙不足";
        public const string NOT_ENOUGH_COPPER_KEY = "青铜钥匙不足";
    }

    //宗门
    public class FactionTipsString
    {
        /// <summary>
        /// Eleven messages at indexes 0 through 10, and reading past index 10 throws
        /// IndexOutOfRangeException. Because this is a static array rather than a const, its
        /// elements can be replaced at run time, and every reader sees the change.
        /// </summary>
        public static string[] ACTIVITY_BATTLE_ERROR_CODE = {
				"宗门不存在!",
				"已达最大鼓舞次数!",
				"灵石不够 !",
				"副本尚未开启!",
				" 副本已经结束!",
				"权限不够!",
				"副本尚未完成!",
				"活跃度不够!",
				"等级不够!",
				"其他宗门成员正在战斗，请稍后再试！",
			    "进入次数不够!"};

        public const string CREATE_FAIL = "宗门创建失败!";

        public const string CREATE_NAME_REPEAT = "该名称已被占用！";

        public const string SEARCH_FAIL = "该宗门不存在！";

        public const string CREATE_SILVER_SHORTAGE = "银两不足！";

        public const string CREATE_STONE_SHORTAGE = "灵石不足";

        /// <summary>
        /// The single argument is the faction level, so 3 gives "宗门等级3级开启".
        /// </summary>
        public const string FACTION_OPEN_BATTLE_AREA = "宗门等级{0}级开启";

        public const string CREATE_ALREADY_IN_FACTION = "您已拥有宗门";

        /// <summary>
        /// The level 20 is written into the text. INVITE_JOIN_LEVEL_LOW repeats the same number, so
        /// both must be edited together if that figure changes.
        /// </summary>
        public const string CREATE_LEVEL_LOW = "20级可加入或创建宗门";

        public const string CREATE_NAME_NULL = "请输入宗门名称!";

        public const string APPLY_JOIN_SUCCESS = "申请发送成功!";

        public const string INVITE_JOIN_NOT_FOUND = "该玩家不存在！";

        public const string INVITE_JOIN_SUCCESS = "邀请发送成功！";

        public const string INVITE_JOIN_LEVEL_LOW = "该玩家等级未达到20级！";

        public const string INVITE_JOIN_ALREDAY_OTHER = "该玩家已加入别的宗门！";

        public const string INVITE_JOIN_ALREDAY_JOIN = "该玩家已是本门弟子！";

        public const string INVITE_JOIN_ALREDAY_INVITE = "该玩家已发来申请！";

        public const string INVITE_JOIN_ALREDAY_INVITEED = "邀请已发送，请等候！";

        public const string INVITE_JOIN_FACTION_FULL = "人数已满，提升宗门等级可招募更多弟子";

        public const string APPLY_FACTION_FULL = "该宗门人数已满";

        public const string STRING_PRESIDENT = "宗主";

        public const string STRING_VICE_PRESIDENT = "副宗主";
        public const string STRING_APPRENTICE = "弟子 ";

        public const string VICE_PRESIDENT_TWO = "副宗主最多为2人 !";

        public const string FACTION_DISMISS_RECEIVE = "宗门已经解散!";

        public const string FACTION_FIRE_RECEIVE = "你被移出宗门!";

        /// <summary>
        /// The count sits inside full-width brackets: string.Format(TODY_BUY_NUM, 2) gives "【剩余 2
        /// 次】". TODY_BUY_NUM_ENSHRINEMENT takes the same single argument.
        /// </summary>
        public const string TODY_BUY_NUM = "【剩余 {0} 次】";
        public const string TODY_BUY_NUM_ENSHRINEMENT = "【可兑换 {0} 次】";

        public const string EVERY_DAY_EXCHANGE_ONCE = "每天只能兑换一次！";

        public const string CONTRIBUTE_NOT_ENOUGH = "贡献度不够，无法兑换！";

        public const string EXCHANGE_SUCCESS = "兑换成功！";

        /// <summary>
        /// The item name argument is wrapped in a bracketed hex tag and [-], so "丹药" gives
        /// "确定要兑换[ff9c00]丹药[-]吗？".
        /// </summary>
        public const string EXCHANGE_CONFIRM = "确定要兑换[ff9c00]{0}[-]吗？";

        public const string LEARN_COUNT_UPPER_LIMIT = "学习次数已达上限！";

        public const string CREATE_SUCCESS = "创建成功，快去邀请弟子加入吧！";

        /// <summary>
        /// Takes the stone cost, and the tag pair surrounds both the number and the unit, so 20
        /// gives "是否花费[48fe00]20灵石[-]刷新典藏？".
        /// </summary>
        public const string ENSHRINEMENT_REFRESH_COST_STONE = "是否花费[48fe00]{0}灵石[-]刷新典藏？";

        public const string GOODS_NOT_ENOUGH = "今日次数不足！";

        public const string LEARN_TOO_MUCH = "今日已祭拜，明天再来吧！";

        public const string LEARN_RESULT = "祭拜成功!";

        /// <summary>
        /// Both gain messages take only the amount. ADD_CONTRIBUTE with 15 is "个人贡献 +15", and
        /// ADD_CONSTRUCTION with 15 is "宗门建设 +15".
        /// </summary>
        public const string ADD_CONTRIBUTE = "个人贡献 +{0}";

        public const string ADD_CONSTRUCTION = "宗门建设 +{0}";

        public const string MEMBER_OFFLINE = "离线";

        public const string ALREADY_APPLY = "已申请";

        public const string REFRESH_TIMES_NONE = "刷新次数已用完";

        public const string DISMISS_TIPS = "确定要解散宗门？";

        public const string DISMISS_TITLE = "解散宗门";

        /// <summary>
        /// The one-hour wait is fixed text in this message and the two that follow. The three share
        /// that number, and none of them takes an argument.
        /// </summary>
        public const string INVITE_TIME_FAIL = "邀请失败！该玩家退出宗门尚不足1小时";

        public const string JOIN_TIME_FAIL = "申请失败！退出宗门尚不足1小时";

        public const string CREATE_TIME_FAIL = "宗门创建失败!退出宗门尚不足1小时";

        public const string NO_FACTION_NOTICE = "您还没有宗门哦~";

        /// <summary>
        /// The name goes inside the tag pair, and \n then moves the question onto a second line.
        /// FACTION_ABDICATE_CONFIRM and FACTION_FIRE_CONFIRM follow the same pattern with one name
        /// argument.
        /// </summary>
        public const string FACTION_EXIT_CONFIRM = "您即将退出宗门[00ff00]{0}[-]\n确定要继续吗？";

        public const string FACTION_ABDICATE_CONFIRM = "您即将禅位给[00ff00]{0}[-]\n确定要继续吗？";

        public const string FACTION_FIRE_CONFIRM = "[00ff00]{0}[-]将被逐出宗门\n确定要继续吗？";

        //宗门试炼
        public const string FACTION_ENCOURAGE_ADD_ATK = "全宗门成员攻击+{0}%";
        /// <summary>
        /// A percent sign outside a placeholder is literal in composite formatting, so
        /// FACTION_ENCOURAGE_ADD_ATK above with 10 yields "全宗门成员攻击+10%". This line takes a
        /// contribution amount.
        /// </summary>
        public const string FACTION_ENCOURAGE_ADD_ATTRIBUTE = "个人获得宗门贡献+{0}";
        public const string FACTION_ACTIVE_ACOUNT = "活跃度:{0}";
        public const string FACTION_BATTLE_CUR_ATK = "当前攻击 +{0}％";
        public const string FACTION_BATTLE_LEFT_TIME = "剩余次数:  {0}";
        /// <summary>
        /// {0} receives an already formatted duration text, because no time formatting is done in
        /// the string.
        /// </summary>
        public const string FACTION_BATTLE_LAST_TIME = "在{0}内通关可获得额外奖励";
		public const string FACTION_BATTLE_NOT_PASS = "副本尚未通关！";
        public const string FACTION_BATTLE_RESET_COST = "重置试炼需要消耗{0}活跃度,";
        public const string FACTION_BATTLE_CAN_RESET = "是否要重置?";
        public const string FACTION_BATTLE_RESET_NOT_ENOUGH = "活跃度不足！";
        public const string FACTION_BATTLE_NOT_OPEN = "未开启";
        public const string FACTION_BATTLE_EVER_PASS = "已完成";
        public const string FACTION_BATTLE_NO_TIME = "今日次数已用光！";
        public const string FACTION_BATTLE_NO_OPEN = "试炼尚未开启！";
        public const string FACTION_BATTLE = "副 本";
        public const string FACTION_BATTLE_AREA_PASSED = "副本已通关！";
        public const string FACTION_BATTLE_NOD_CLOSE = "副本尚未开启！";
        public const string FACTION_BATTLE_NOT_IN_PARTY = "尚未加入宗门！";
        public const string FACTION_BATTLE_PASS_USE_TIME = "耗时 ";
        public const string FACTION_BATTLE_FIRST_PASS_USE_TIME = "通关时间 ";
        public const string FACTION_BATTLE_BIGGEST_ENCOURAGE = "鼓舞已达上限！";
        public const string FACTION_LEVEL = "LV";
        public const string FACTION_MASTER = "";
        public const string FACTION_BATTLE_TITLE = "宗 门 试 炼";
        public const string FACTION_BATTLE_CUR_PROGRESS = "当前进度:";
        public const string FACTION_BATTLE_OUT_ATK = "输出伤害:";
        public const string FACTION_BATTLE_TOTAL_OUT_ATK = "累计伤害:";
        public const string FACTION_BATTLE_ATK_UPDATE = "提升{0}％攻击";
        public const string FACTION_BATTLE_CUR_RANK = "当前排名:";
        public const string FACTION_BATTLE_GET_SOULEPOWER = "获得银两:";
        /// <summary>
        /// Built from several const literals joined with +, which the compiler folds into one
        /// constant. Each numbered rule starts with \t and ends with \n. The figures inside it
        /// (level 2, 400 points, 50%, 120 hours) are fixed text, not placeholders.
        /// </summary>
        public const string ACTIVITY_BATTLE_RULE_DESC
            = "1.\t宗门等级达到2级就可以开启宗门试炼。每个试炼第一次开启免费。\n" +
			"2.\t试炼通关后，会长和副会长可以选择重置，每次重置会消耗宗门活跃度。宗门成员每天使用神识就可以增加活跃度，1神识=1活跃度，每人每天上限400点。\n"+
			"3.\t宗门成员轮流挑战，怪物血量不恢复。每个宗门成员每天可以挑战每个宗门试炼两次。击杀每个试炼副本后就可以继续挑战下一个试炼副本，不消耗次数。\n" +
			"4.\t任何宗门成员都可通过鼓舞增加全宗门试炼时的攻击力，并获得宗门贡献。攻击力加成最高可到50%，且只在本试炼生效。\n" +
			"5.\t每个宗门试炼通关时，所有参与试炼的成员都可以获得一定的宗门贡献，累计伤害排名较高的玩家可以获得更多。如果在试炼开启/重置后的120小时内通关还可以获得更多的贡献奖励。击杀最后BOSS的玩家可以获得额外的宗门贡献奖励。\n" +
			"6.\t每次挑战后，玩家会随机获得战利品，还可根据本次的总伤害获得一定的银两奖励。 ";

        public const string TAN_HE_INFO = "宗主已经失联三天，是否弹劾？";

        public const string TAN_HE_INFO_NO = "宗主失联三天后才可弹劾！";

        /// <summary>
        /// The argument is the name of whoever started the impeachment, and it is inserted
        /// mid-sentence.
        /// </summary>
        public const string CONFIRM_TAN_HE_INFO = "因本宗门宗主已经失联三天，{0}弹劾宗主，是否同意。";


        public const string TANHE_SUCC = "已发表弹劾意见！";

        public const string TANHE_FAIL = "弹劾宗主失败，请重试！";

        public const string TANHEED = "已经发表过弹劾意见";

        /// <summary>
        /// Holds two button labels in one string, separated by a comma. Splitting on ',' gives the
        /// agree label at index 0 and the disagree label at index 1.
        /// </summary>
        public const string TANHE_BTN_NAME = "同意,不同意";

        /// <summary>
        /// A compile-time concatenation of four pieces with embedded \n breaks. The worked case
        /// inside it (11 players, more than half needed, so 6 must agree) is literal prose and is
        /// not computed from any value.
        /// </summary>
        public const string TANHE_CONDITON = "1.当宗主连续3天没有上线时，宗门成员可以弹劾\n宗主，每个宗门同一时间只能发起一次弹劾"
           +"\n2.弹劾期限为24小时，弹劾期内弹劾的人数需要\n大于弹劾期内在线过玩家数量的1/2才算弹劾成功\n（举例：如果弹劾期间在线过的玩家数量为11人，\n"
            +"则弹劾人数需要大于11*1/2，,6个人同意即算成功\n3.弹劾期间，如果宗主上线，本次弹劾自动失效"
            +"\n4.活跃人数：弹劾发起时在线成员和弹劾发起之\n后24小时内登录的成员";
    }

    //道具
    public class PropString
    {
        /// <summary>
        /// Each attribute name is wrapped in the same bracketed hex tag and closing [-], so these
        /// constants can be placed straight into tagged text.
        /// </summary>
        public const string PROP_BLOOD = "[e9c602]精血[-]";
        public const string PROP_ATTACK = "[e9c602]攻击[-]";
        public const string PROP_PHYSICS_DEFENCE = "[e9c602]武防[-]";
        public const string PROP_MAGIC_DEFENCE = "[e9c602]法防[-]";
        public const string PROP_HIT_RATES = "[e9c602]命中[-]";
        public const string PROP_DODGE_RATES = "[e9c602]闪避[-]";
        public const string PROP_CRIT_RATES = "[e9c602]暴击[-]";
        public const string PROP_CRIT_RESIST = "[e9c602]抗暴[-]";
        public const string PROP_CRIT_MULTIPLE = "[e9c602]暴倍[-]"; 

        /// <summary>
        /// Nine entries at indexes 0 to 8 hold the same texts as the constants above. Index 7 is 暴倍
        /// and index 8 is 抗暴, which is the opposite of the order in which PROP_CRIT_RESIST and
        /// PROP_CRIT_MULTIPLE are declared. The elements are writable at run time.
        /// </summary>
        public static string[] PROP_TITLE = new string[]{
			"[e9c602]精血[-]",
            "[e9c602]攻击[-]",
			"[e9c602]武防[-]",
			"[e9c602]法防[-]",
			"[e9c602]命中[-]",
            "[e9c602]闪避[-]",
			"[e9c602]暴击[-]",
			"[e9c602]暴倍[-]",
			"[e9c602]抗暴[-]"};
        /// <summary>
        /// Six ranks separated by '|'. Splitting gives index 0 散仙 through index 5 大罗金仙.
        /// </summary>
        public const string CARD_TALENT = "散仙|地仙|天仙|玄仙|金仙|大罗金仙";

        public const string CARD_TALENT_NOT = "无";

        public const string SELECT_BUTTON = "选择";

        public const string HUI_SHEN_DAN_NOT_ENOUGH = "回神丹不足！";

        public const string HAVE_HOW_MANY_HUISHENDAN = "拥有：{0}";

        public const string BATCH_USE_TIP = "请选择使用数量";

        public const string BATHC_USE_RES_TITLE = "第{0}个";

		public const string PROP_NOT_ENOUGH = "道具数量不足";

        /// <summary>
        /// Takes the new total after use, so 120 gives "使用回神丹成功，当前神识120". USE_SOULFORCE below
        /// follows the same single-argument form.
        /// </summary>
        public const string USE_HUISHEDAN = "使用回神丹成功，当前神识{0}";

        public const string USE_SOULFORCE = "使用魂力丹成功，当前魂力{0}";

        /// <summary>
        /// In both protection messages, {0} is a duration text supplied by the caller, and the
        /// string adds no unit of its own.
        /// </summary>
        public const string USE_PROTECT_TIME = "使用免战令成功，剩余保护时间增加{0}";

        public const string USE_PROTECT_FAIL = "保护时间超过{0}，无法使用免战令";

        /// <summary>
        /// The 30 here is fixed text. It matches the literal in BattleStr.SWEEP_MAX_TIMES but is
        /// not linked to it.
        /// </summary>
        public const string BATCHUSE_MAX_TIMES = "单次使用数量不能超过30";
    }

    //礼包签到
    public class GiftTipsString
    {
        public const string SIGN_GET_SILVER = "签到成功，获得 {0}银两！";

        public const string SIGN_GET_STONE = "签到成功，获得 {0}灵石！";

		/// <summary>
		/// Twelve month names separated by commas. After splitting on ',', month m is at index m -
		/// 1, so index 10 is 十一 and index 11 is 十二.
		/// </summary>
		public const string SIGN_MONTH = "一,二,三,四,五,六,七,八,九,十,十一,十二";

        /// <summary>
        /// Takes a month name or number, so "三" gives "三月签到".
        /// </summary>
        public const string SIGN_MONTH_TITLE = "{0}月签到";

        public const string SIGN_STONE_NOT_ENOUGH = "灵石不足!";

        public const string SIGN_SUPPLEMENT_FAIL = "无需补签！";

        public const string SIGN_ALL = "本月已全部签到";
        public const string SIGN_TIMES = "本月已累计签到{0}次";
        /// <summary>
        /// Takes two arguments, month then total days: ("三", 12) gives "三月/共计12天".
        /// </summary>
        public const string SIGN_ALL_TIMES = "{0}月/共计{1}天";

        public const string SIGN_AWARD_TITLE = "今日签到奖励";
        /// <summary>
        /// Both VIP tips take the VIP level. With 2 this line gives "VIP2奖励翻倍" and
        /// SIGN_VIP_ICON_TIP gives "VIP2双倍".
        /// </summary>
        public const string SIGN_VIP_TIP = "VIP{0}奖励翻倍";

		public const string SIGN_VIP_ICON_TIP = "VIP{0}双倍";
    }

    //法宝
    public class SutraStr
    {
        public const string TITLE_LEVEL = "等级:";

        public const string TITLE_SUTRA = "法宝";

        public const string TITLE_PART = "部位:";

        public const string TITLE_EXCLUSIVE = "专属:";

        public const string TITLE_SOURCE = "掉落:";

        public const string RESULT_SOUL_POWER_LACK = "银两不足!";

        public const string RESULT_SUTRA_MAX_LEVEL = "此法宝已是最高等级!";

        public const string RESULT_INTENSIFY_FAIL = "祭炼失败!";

        public const string MATCH_COST_AUTO = "消耗{0}颗灵石补足材料";

        /// <summary>
        /// The :d specifier accepts only integer types, so formatting a float or double with it
        /// throws FormatException. string.Format(ELEVATE_VALUE, 15) gives "属性提升值15%".
        /// </summary>
        public const string ELEVATE_VALUE = "属性提升值{0:d}%";

        public const string AUTO_FIXED_PROP_NEED_VIP = "需要VIP{0}开启此功能";

        public const string DONT_NEED_PROP = "材料足够，无需消耗灵石";

        public const string LEVEL_UP_DUBLE = "暴击 ";

        public const string TITLE_LEVELS = "等级";

        public const string PLEASE_ADD_SUTRA = "请添加法宝";

        /// <summary>
        /// The argument is the name of whoever currently has the treasure equipped.
        /// </summary>
        public const string TAKE_ON_SUTRA = "此法宝已被{0}装备，是否装备？";

    }

    //玩家
    public class PlayerStr
    {
        public const string NAME_SOULSTONE = "灵石";

        public const string NAME_SOULPOWER = "银两";

        public const string NAME_DEITYPOWER = "神识";

        public const string FINAL_LEVEL = "已满级";

        public const string HEAD_ICO_NOT_OPEN = "请先激活此图鉴!";

        public const string HEAD_ICO_SUCCESS = "设置头像成功";

        //玩家礼包
        public const string LEVEL_GIFT_TIP = "{0}级领紫装";

        public const string LEVEL_GIFT_TITLE = "等级奖励";

        public const string ONLINE_GIFT_TITLE = "在线奖励";

		public const string ONLINE_GIFT_TIPS = "您当前的神识已达上限，请使用后在领取奖励";
    }

    //卡牌
    public class CardEvolveStr
    {
        public const string TIP_LEVEL_LACK = "卡牌等级达到{0}级后，再进化！";

        public const string TIP_CARD_LACK = "材料不足，无法完成进化！";

        public const string TIP_PROP_LACK = "进化所需的道具不足!";

        /// <summary>
        /// Uses \r rather than \n between its two sentences. TIP_SILVER_LACK in SutraRefineStr
        /// holds the same text as a separate constant.
        /// </summary>
        public const string TIP_SOULPOWER_LACK = "银两不足！\r是否使用点石成金，获得更多银两？";

        /// <summary>
        /// The :s specifier is passed to the argument's IFormattable implementation. A plain string
        /// is not IFormattable and prints unchanged, so "三" gives "至少三阶层".
        /// </summary>
        public const string EVOLUTION_TIP_LEVEL = "至少{0:s}阶层";

        /// <summary>
        /// Takes two arguments with the same :s specifier, tier then quality name: ("三", "紫") gives
        /// "一张至少三阶层紫品质同角色卡牌".
        /// </summary>
        public const string EVOLUTION_TIP_INFO = "一张至少{0:s}阶层{1:s}品质同角色卡牌";

        public const string EXPEND_SOULPOWER = "消耗银两";

        public const string EVOLUTION_HIGHEST_ORANGE = "该卡牌最高可进化到 {0}";

		/// <summary>
		/// Six quality names separated by commas. Index 0 has no tag, while indexes 1 to 5 each
		/// carry a bracketed hex tag and [-], so splitting on ',' gives 白卡 first and the tagged 橙卡
		/// last.
		/// </summary>
		public const string EVOLUTION_MAX_QUALITY = "白卡,[00ff4e]绿卡[-],[00c0ff]蓝卡[-],[ff8ae8]紫卡[-],[fee300]金卡[-],[ee8200]橙卡[-]";

        public const string TIP_CARD_GET_ERROR = "卡牌获取失败";

        public const string BTN_CARD_LEVEL_UP_SELECTED = "选择";

        public const string CONTAIN_UNSAFE_CARDS = "将被吞噬的卡牌中，包含等级较高、或已装备功法的卡牌。是否继续?";


    }

    //出售
    public class SaleStr
    {
        public const string TIP_SELECT_CARD = "请选择要转化的卡牌！";

        public const string TIP_SELECT_SUTRA = "请选择要出售的法宝！";

        public const string TIP_SELECT_PROP = "请选择要出售的道具！";

        /// <summary>
        /// The two arguments are joined with nothing between them. With 3 and the first entry of
        /// SELECT_TIPS, the result is "已选择3张卡牌，可获得".
        /// </summary>
        public const string ALREADY_SELECT_CARD = "已选择{0}{1}，可获得";

        /// <summary>
        /// Three comma-separated fragments, each a counting word followed by the item kind, in the
        /// order card, treasure, item.
        /// </summary>
        public const string SELECT_TIPS = "张卡牌,个法宝,个道具";
    }

    //卡牌转化
    public class CardConvertStr
    {
        public const string CARD_CONVERT_TITLE = "卡牌转化";

        /// <summary>
        /// Serves the same purpose as CardEvolveStr.CONTAIN_UNSAFE_CARDS but uses different
        /// wording. The two are separate constants, so changing one leaves the other as it is.
        /// </summary>
        public const string CONTAIN_UNSAFE_CARDS = "您选中了包含等级高、紫卡以上、或装备心法绝技的卡牌，是否继续?";

        /// <summary>
        /// Takes a count, so 2 gives "可兑换2张".
        /// </summary>
        public const string CARD_EXCHANGE_LEFT = "可兑换{0}张";

        public const string CARD_EXCHAGNE_STONE_NOTENOUGH = "铸魂石数量不足！";

        public const string CARD_EXCHAGNE_ALREADY = "该卡牌今日已兑换!";

        public const string CARD_EXCHAGNE_NOTHAVE = "激活图鉴才能兑换相应卡牌！";

        public const string CARD_EXCANGHE_TIMES_NOTENOUGH = "兑换次数不足";
    }

    //精炼
    public class SutraRefineStr
    {
        public const string TIP_PROP_LACK = "材料不足，无法完成祭炼！";

        public const string TIP_SILVER_LACK = "银两不足！\r是否使用点石成金，获得更多银两？";

        public const string TIP_STAR_FINAL = "已祭炼至满级！";

        public const string TIP_SOULEPOWER_LACK = "银两不足，无法完成祭炼！";

        public const string TIP_SOULESTONE_LACK = "灵石不足，无法完成祭炼！";
    }

    public class SutraIntensifyStr
    {
        public const string TIP_SILVER_LACK = "升级所需的银两不足!";

        public const string TIP_LEVEL_MAX = "法宝等级已经升至最大!";

        public const string SUTRA_FINAL_LEVEL = "已满级!";
    }

    //阵法
    public class BattleArrayStr
    {
        public const string TIP_WHEN_CLICK_EVOLUTION_BUTTON = "已达最高品质！";

        /// <summary>
        /// ADD_ATTACK and REDUCE_ATTACK differ only in sign and both take the amount, so 50 gives
        /// "攻击 +50" or "攻击 -50".
        /// </summary>
        public const string ADD_ATTACK = "攻击 +{0}";

        public const string REDUCE_ATTACK = "攻击 -{0}";

        public const string LEVEL_OPEN = "{0}级开启";

        public const string CHANGE_FORM_ARRAY_ERROR = "阵法修改不成功！";

        public const string OPEN_BATTLE_ARRAY = "该阵法{0}级开启！";

        //功法相关
        public const string SKILL_TYPE_1 = "群体攻击";

        public const string SKILL_TYPE_2 = "群体治疗";

        public const string SKILL_TYPE_3 = "单体";

        public const string COMBO_STR = "{0}连击";

		/// <summary>
		/// Ten comma-separated numerals, where index n - 1 holds the word for n. A chosen entry can
		/// fill COMBO_STR above, so "三" gives "三连击".
		/// </summary>
		public const string COMBO_STR_NUM = "一,二,三,四,五,六,七,八,九,十";


        /// <summary>
        /// Takes four arguments: a label, tag content, a current amount and a total. ("银两",
        /// "ff0000", 30, 100) gives "[00FFF0]升级消耗：[-]银两  [ff0000]30[-]/100". The caller supplies
        /// the tag body, so it must match the bracketed hex form.
        /// </summary>
        public const string SKILL_UPGRADE_CONSUM = "[00FFF0]升级消耗：[-]{0}  [{1}]{2}[-]/{3}";

        public const string SKILL_MAX_LEVEL = "[00FF00]该技能已升至最高等级[-]";

		public const string SKILL_QUALITY_MAX_LEVEL = "[00FF00]提升卡牌品质后可继续升级[-]";

        public const string NOT_ENOUGH_PROP = "{0}不足";

        public const string BUY_BOOK_BY_STONE = "消耗{0}灵石购买该技能书，\n是否购买？";

        /// <summary>
        /// The skill name goes into {0}, and the \n puts the tagged warning on its own line.
        /// </summary>
        public const string REMOVE_SKILL_TIPS = "您确定要遗忘功法{0}吗？\n[FF0000](遗忘后将返还部分功法道具)[-]";

        public const string NOT_BOOK_TO_MARKET = "技能书不足，可以通过山河榜挑战和\n坊市购买！是否去购买？";

        public const string USE_BTN = "学习";

        public const string BACK_TEXT = "返 回";

        public const string BATTLE_FORM_TEXT = "阵 法";

        public const string BATTLE_ARRAY_ADD_BLOOD = "精血 ";

        public const string BATTLE_ARRAY_ADD_ATTACK = "攻击 ";

        public const string BATTLE_ARRAY_ADD_PHY_DEF = "武防 ";

        public const string BATTLE_ARRAY_ADD_MAGIC_DEF = "法防 ";

        /// <summary>
        /// Six entries separated by '_'. Index 0 is 任意, indexes 1 to 4 are 水, 火, 风, 雷 in the same
        /// order as CardProfessionName.PROFESSION_1 to PROFESSION_4, and index 5 is EXP.
        /// </summary>
        public const string VOCATION = "任意_水_火_风_雷_EXP";

        public const string VOCATION_ERROR = "卡牌灵根不符合，无法学习！";

        public const string SAME_MARK = "同名卡牌已经上阵！";

        public const string SAME_CARD_IN_BATTLE = "此卡牌已经上阵！";

        /// <summary>
        /// Takes the pill level allowed at the slot. PILL_CARD_QUALITY_TIP also takes a level, and
        /// it wraps its whole sentence in one tag pair.
        /// </summary>
        public const string PILL_LEVEL_NOT_MATCH = "当前位置只能装备{0}级丹药";

        public const string PILL_CARD_QUALITY_TIP = "[00FF4E]当前品质的卡牌只能装备{0}级以下丹药[-]";

        public const string PILL_NO_CARD_TIP = "当前卡槽无法装备丹药";
    }

    //包袱
    public class PackageExpansionStr
    {
        public const string IS_EXPANSION_TIP = "是否扩充?";

        public const string IS_RECHARGE_TIP = "灵石不足,是否充值?";

        /// <summary>
        /// Takes three arguments: slots added, slots used and capacity. (10, 45, 60) gives
        /// "成功扩充10个格子\n现在已经使用：45/60", and the \n breaks the line.
        /// </summary>
        public const string EXPANSION_SUCESS = "成功扩充{0}个格子\n现在已经使用：{1}/{2}";
    }

    //包袱---出售
    public class PackageSaleStr
    {
        public const string SALE_CARD_TITLE = "出售卡牌";

        public const string SALE_SUTRA_TITLE = "出售法宝";

        public const string SALE_PROP_TITLE = "出售道具";

        public const string SALE_CARD_TIP = "是否出售当前选择的卡牌?";

        public const string SALE_SUTRA_TIP = "是否出售当前选择的法宝?";

        public const string SALE_PROP_TIP = "是否出售当前选择的道具?";

        public const string TIP_CARD_DO_NOT_SALE = "阵容里的卡牌不能出售!";
    }

    public class CardUpLevelStr
    {
        /// <summary>
        /// Ends with a colon and has no placeholder, so the amount must be appended after it.
        /// </summary>
        public const string EXPEND_SOUL_POWER = "消耗银两:";

        public const string MAX_LEVEL_1 = "卡牌等级不能超过玩家等级！";

        public const string MAX_LEVEL_2 = "请提升品质后再来吧！";

        public const string CARD_UPGRADE_TOO_MUCH_CARD1 = "经验溢出，是否继续添加卡牌？";

        public const string CARD_UPGRADE_TOO_MUCH_CARD2 = "经验溢出，是否继续升级？";

        public const string CARD_UPGRADE_SILVER_NOT_ENOUGH = "银两不足！";

        public const string ADD_MAINCARD_FIRST = "请添加需要升级的卡牌";

        public const string CARD_FINAL_LEVEL = "卡牌已满级！";

        /// <summary>
        /// The limit of six cards is fixed text here and is not linked to any count check.
        /// </summary>
        public const string CARD_MORE_SIX = "最多只能选择6张";

        public const string CARD_NO_MAINCARD = "请先选择升级主卡";

        public const string AUTO_ADD_CARD_UPGRADE = "低阶卡牌已用完，请手动添加其他卡牌！";

        public const string NO_WASTE_CARDS = "卡牌已用完！";

    }

    //聊天模块
    public class Chat
    {
        public const string SYSTEM_HEAD = "";

        /// <summary>
        /// Every channel head below uses the same bracketed hex tag. The channel name sits in
        /// square brackets inside it, and string.Format treats those brackets as plain characters.
        /// </summary>
        public const string SYSTEM_MESSAHE_HEAD = "[66FA33][系统公告][-]";

        public const string WORD_HEAD = "[66FA33][世界][-]";

        public const string FACTION_HEAD = "[66FA33][宗门][-]";

        /// <summary>
        /// The other player's name fills {0}, so "道友" gives "[66FA33][私聊][道友]对[你]说:[-]". MY_TO_HEAD
        /// swaps the two roles and takes the same single argument.
        /// </summary>
        public const string MY_HEAD = "[66FA33][私聊][{0}]对[你]说:[-]";

        public const string MY_TO_HEAD = "[66FA33][私聊][你]对[{0}]说:[-]";

        public const string MY_INPUT_TO_HEAD = "[你]对[{0}]说:";

        public const string NO_FACTION = "您还没有加入宗门，不能在此频道发言！";

        public const string NO_PRIVATE_OBJECT = "请先选择私聊对象";

        public const string NO_INPUT = "请先输入内容";

        public const string IS_FRIEND = "已是好友";

        public const string WAIT_FOR_CHAT = "您发言过于频繁，稍后重试";

        /// <summary>
        /// Takes the remaining seconds, so 60 gives "您已被禁言,60秒后恢复!".
        /// </summary>
        public const string SHUT_UP = "您已被禁言,{0}秒后恢复!";

        public const string CHAT_CONTENT_TOO_LONG = "您输入的内容过长";
    }

    public class CardProfessionName
    {
        /// <summary>
        /// The four element names follow the order used in BattleArrayStr.VOCATION and
        /// SkillStr.SKILL_ATTRIBUTE. In both of those lists index 0 is a non-element entry and
        /// indexes 1 to 4 match PROFESSION_1 to PROFESSION_4.
        /// </summary>
        public const string PROFESSION_1 = "水";
        public const string PROFESSION_2 = "火";
        public const string PROFESSION_3 = "风";
        public const string PROFESSION_4 = "雷";
    }

    public class Market
    {
        /// <summary>
        /// The first argument is tag content and the second is the count: ("00ff00", 5) gives
        /// "【今日可购买 [00ff00]5[-] 个】".
        /// </summary>
        public const string TODY_BUY_NUM = "【今日可购买 [{0}]{1}[-] 个】";

		/// <summary>
		/// Takes two counts around a slash: (1, 3) gives "可购买1/3".
		/// </summary>
		public const string TODAY_CAN_BUY_TIMES = "可购买{0}/{1}";

        public const string BUY_TITLE = "请选择购买 [ff9c00]{0}[-] 数量";

        public const string NOT_ENOUGH_NUM = "今日购买量已达上限，明天再来吧！";

        public const string BUYED_GIFT = "VIP至尊礼包只能购买一次！";

        /// <summary>
        /// NOT_GET_LEVEL2 and NOT_GET_LEVEL3 below hold this same text as separate constants.
        /// </summary>
        public const string NOT_ENOUGH_LIN_SHI = "灵石不足，是否去充值？";

        public const string NOT_ENOUGH_HUI_SHEN = "缺少回神丹，请先购买";

        public const string NOT_ENOUGH_PROP = "缺少道具，请先购买";
        public const string RECHARGE_BTN_NAME = "充值";

        public const string NOT_ENOUGH_VIP_LEVLE = "VIP等级不够，无法购买！";

        public const string CHINA_YUAN = "元";

        /// <summary>
        /// The VIP level goes after the prefix, so 4 gives "VIP4". VIP_UPGRAD, VIP_PRIVILEG and
        /// VIP_POWER also take just the level.
        /// </summary>
        public const string VIP_PREF = "VIP{0}";

        public const string VIP_BOX_BUY_LABEL = "已购买";

        public const string VIP_UPGRAD = "恭喜，您的VIP等级提升至{0}级";

        public const string VIP_PRIVILEG = "可享受VIP{0}特权:";

        public const string VIP_POWER = "VIP{0}至尊大礼包";

        /// <summary>
        /// Takes the multiplier, so 2 gives "首次充值可得 [ff9c00]2[-] 倍灵石！".
        /// </summary>
        public const string FIRST_TIMES = "首次充值可得 [ff9c00]{0}[-] 倍灵石！";

        /// <summary>
        /// Uses indexes 1 and 2 but not 0, so three arguments are still required and the first is
        /// ignored. (x, 100, 3) gives "再充值 [ff9c00]100[-] 灵石，即可享受 [ff9c00]VIP3[-]  服务！". Passing
        /// only two arguments throws FormatException.
        /// </summary>
        public const string FIRST_TIMES_TIPS = "再充值 [ff9c00]{1}[-] 灵石，即可享受 [ff9c00]VIP{2}[-]  服务！";

        /// <summary>
        /// Uses all three indexes: current VIP level, amount still needed and next VIP level. (2,
        /// 100, 3) gives "您是[006916]VIP2[-]，再充值[006916]100[-]灵石，享受[006916]VIP3[-]服务！".
        /// </summary>
        public const string FIRST_TIMES_TIPS_2 = "您是[006916]VIP{0}[-]，再充值[006916]{1}[-]灵石，享受[006916]VIP{2}[-]服务！";

        public const string MAX_VIP_TIPS = "您已经是至尊级会员了，\n尽享您举世无匹的特权吧！";

        public const string GIFT_CONTENT_TITLE = "{0}至尊礼包内有以下物品";

        public const string NOT_GET_LEVEL1 = "接引失败，没有招仙令了！";
        public const string NOT_ENOUGH_ZHAOXIAN = "招仙令不足！";

        public const string NOT_GET_LEVEL2 = "灵石不足，是否去充值？";

        public const string NOT_GET_LEVEL3 = "灵石不足，是否去充值？";

        public const string FAIL_BUY = "今日购买量已达上限，明天再来吧！";

        public const string SUCCESS_BUY = "购买成功";

        /// <summary>
        /// The 30-day span is fixed text, and {0} is the daily stone amount.
        /// </summary>
        public const string NOT_MONTH = "每天可领取{0}灵石，持续30天。";

        /// <summary>
        /// Takes the remaining days. The \r starts the renewal note on a new line, and its
        /// three-day figure is literal.
        /// </summary>
        public const string USING_MONTH = "月卡使用中，剩余{0}天。\r剩余3天时可续购！";

        public const string RECHARGE_FAILD_TEN = "获取充值结果失败，请联系客服!";

        public const string OLD_GIFT = "赠送{0}灵石";

		public const string FIRST_GIFT = "首充";

		/// <summary>
		/// Both month card labels take a stone amount. The 30 days in MONTHCARD_AWARD is fixed
		/// text.
		/// </summary>
		public const string MONTHCARD_TITLE = "月卡（购买立得{0}灵石）";

		public const string MONTHCARD_AWARD = "30天内每天得{0}灵石";

		public const string CONTINUE_10_TIMES = "再抽十次";

		public const string GET_CARD_ALL = "全部抽取";
    }

    public class Pattem
    {
        public const string NOT_ACTIVE = "该阵法尚未激活";

        public const string CONSUME = "消耗";

        public const string NOT_ENOUGH_PROPS = "阵法残卷不足，无法激活！";

        public const string NOT_ENOUGH_PROPS_TOUPGRADE = "阵法残卷不足，无法升级！";

        public const string NOT_EXIT_FORM = "升级阵型不存在";

        public const string FORM_UPGRADE_2_MAX = "阵法已经升级到最大等级！";

        public const string FORM_UPGRADE_ERROR = "阵法升级参数错误！";
    }

    public class ActivityStr
    {
        public const string SHENSHI = "神识  +{0}";

        public const string MONEY = "银两  +{0}";

        public const string OUT_PUT = "产出:{0}";

        /// <summary>
        /// Joins the start and end texts with a hyphen and no spaces: ("10:00", "12:00") gives
        /// "10:00-12:00".
        /// </summary>
        public const string OPEN_TIME = "{0}-{1}";

        public const string OPEN_TIME_LABEL = "开启时间:";

        public const string OPEN_DOUBLE_TIME_LABEL = "双倍时间:";

        //全天开启
        public const string OPEN_ALL_DAY = "全天开启";

        //难度
        public const string HARD_LEVEL = "难度";

        //不符合等级，无法进入此活动
        public const string NOT_ENOUGH_LEVEL = "{0}级可参与此活动，先去提升等级吧！";

        //可进入次数不足。明天在来吧！
        public const string NUMBER_IS_ZERO = "今日次数已经用完！明天再来吧！";

        //可进入次数不足。下次在来吧！
        public const string NUMBER_WAIT_OPEN = "次数已经用完！下次再来吧！";

        //对不起,时间未到
        public const string ENTER_TIME_OVERDUE = "时间还没到，过会儿再来吧！";

        /// <summary>
        /// Begins with a space, which is part of the value.
        /// </summary>
        public const string ACTIVITY_BUY_END_TIMES = " VIP等级不够！";

        //今日领取次数为0
        public const string ENTER_TIME_ZERO = "已经领取过了，下次再来吧！";

        //今日挑战次数已用完！
        public const string ACTIVITY_CHANGLE_TIME_BUY_TIPS = "今日挑战次数已用完！";

        public const string CONFRM_BTN_LABEL = "VIP特权";

        //开启等级
        public const string ENTER_LEVEL = "{0}级开启";

        /// <summary>
        /// The activity name is stored with spaces between its characters, so callers receive the
        /// spacing as part of the value.
        /// </summary>
        public const string ACTIVITY_NAME_MTZZ = "弥 天 沼 泽";

        public const string ACTIVITY_3_DESC = "\n丛林深处一片方圆万里的巨大沼泽地，云雾弥漫、湖泊连绵，更有各种天然形成的奇门阵法，凶险无比，但其中灵气充沛甚于外界百倍,孕育了大量珍稀的药材灵物，吸引了不少修真高人前往久驻。久而久之，恐怖的生命禁区，竟成了遍地惊喜的修真福地。";

        /// <summary>
        /// Fixed rules text. The five daily explorations it mentions are literal and are not filled
        /// from any value.
        /// </summary>
        public const string ACTIVITY_3_RULE_DESC = "1、探索中可能会遇到：\n钱袋→可以获得大量银两；\n上古神兽、狭路相逢→击败对手后随机获得天帝密卷，学习可掌握对应心法绝技。\n\n2、每个玩家每日可探索5次，VIP可消耗灵石购买更多次数（VIP等级越高，可购买次数越多）。\n \n3、每日探索，越往后遇到的上古神兽和修真者实力越强，所得奖励也越丰厚。";

        /// <summary>
        /// Takes four arguments: stone cost, extra tries, bought today and daily limit. (20, 1, 2,
        /// 5) gives text containing "花费20灵石可购买额外1次机会" and "（今日已购买2/5次）".
        /// </summary>
        public const string ACTIVITY_BUY_EXPLORE = "花费{0}灵石可购买额外{1}次机会。\n\n[00ff00]（今日已购买{2}/{3}次） [-]\n\n要继续吗？";

        public const string ACTIVITY_NEED_VIP = "[00ff00]VIP {0} [-]等级以上，可获得更多购买权限。";

        public const string ACTIVITY_BUY_TIMES_MAX = "今日购买次数已用完，明日再来吧。";

        /// <summary>
        /// Takes two counts, bought and limit, both shown inside the tag pair, so (5, 5) gives
        /// "（今日已购买5/5次）".
        /// </summary>
        public const string ACTIVITY_NEED_VIP_UP = "购买次数已用完。\n提升VIP等级可获得更多购买权限。\n\n[00ff00]（今日已购买{0}/{1}次）[-]";

        public const string ACTIVITY_NOT_ENOUGH_BUYNUM = "今日探索次数已用完！";

        public const string ACTIVITY_TEAM_NAME = "[fbe524]{0}[-]的队伍";

		/// <summary>
		/// Five names separated by '|'. FU_WEN below holds seven, so the split results have index
		/// ranges 0 to 4 and 0 to 6.
		/// </summary>
		public const string ACTIVITY_MINI_GAME_HUA_RONG_DAO = "青龙|朱雀|白虎|玄武|腾蛇";

		public const string ACTIVITY_MINI_GAME_FU_WEN = "瑶光|开阳|玉衡|天权|天玑|天璇|天枢";

        public const string ERROR_ACTIVITY = "献媚回神失败！";
        /// <summary>
        /// The 5% attack bonus is fixed text here, not a placeholder.
        /// </summary>
        public const string NINE_TOWER_GUWU = "+攻击5%";

        public const string NINE_TOWER_NEXT_START = "下一场[00ff4e]{0}[-]开战";

        public const string NINE_TOWER_CHALLENGE_CONSUME = "花费{0}灵石可以立即挑战，是否继续？";

        public const string NINE_TOWER_CHALLENGE_CONSUME_NOT = "灵石不够，不能立即挑战？";

        public const string NINE_TOWER_CUR_PROGRESS = "剩余血量:";

        /// <summary>
        /// Takes two arguments, challenge count then total damage, and each sits inside its own tag
        /// pair.
        /// </summary>
        public const string NINE_TOWER_TIPS = "您累计挑战[00ff4e]{0}[-]次，\n累计贡献[00ff4e]{1}[-]伤害。";

        public const string NINE_TOWER_GUWUED = "您已经鼓舞过了！";

        public const string NINE_TOWER_NOT_MONEY = "灵石不够，不能鼓舞？";

        /// <summary>
        /// Takes the cost, so 10 gives "花费10灵石鼓舞一次？".
        /// </summary>
        public const string NINE_TOWER_GUWU_CONSUME_NOT = "花费{0}灵石鼓舞一次？";

        public const string NINE_TOWER_TIME = "时间没到，请过一会在来！";

        public const string NINE_TOWER_LEFT_TIME = "剩余时间：{0}！";

    }

    public class BanStr
    {
        //禁制摧毁tips
        public const string DESTORY_TIPS1 = "强力摧毁禁制，将无法得到禁制奖励，确定要继续吗？";
        public const string DESTORY_TIPS2 = "被摧毁的禁制可在区域列表中恢复";

        public const string RECOVERY_BAN_FAIL = "恢复禁制失败！";

        public const string RECOVERY_BAN_SUCC = "恢复禁制成功！";

        /// <summary>
        /// Three numerals separated by commas, giving index 0 一 to index 2 三 when split.
        /// BAN_CONDITION below takes stars then steps, so ("三", 10) gives "三星：10步以内".
        /// </summary>
        public const string BAN_START_NUMBER = "一,二,三";

        //禁制完成条件
        public const string BAN_CONDITION = "{0}星：{1}步以内";

        public const string BAN_REPLAY = "挑战成功，太棒了！";

        public const string BAN_REPLAY_DESC = "在完成使命任务后完成挑战，可获得高额奖励哦！";

        public const string BAN_OPEN_SUCC = "解除禁制成功！恭喜神使！";

        public const string BAN_OPEN_SUCC_OVER = "哇哦！通关了，上仙好本领！";

        public const string BAN_OPEN_SUCC_DESC_OVER = "这是我们对表现卓越者的奖励，请上仙收好！\n记得下次再来呦！";

        public const string BAN_OPEN_SUCC_DESC = "这些是先辈们封印在禁制的宝物，只有凭实力打开禁制的人才能得到，请上仙收好！";

        public const string BAN_REOPEN_FAIL = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......";

        public const string BAN_OPEN_FAIL = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......或者，可以强行摧毁禁制......";

        /// <summary>
        /// The \n breaks sit at fixed points inside the sentence, so the message always wraps in
        /// the same places.
        /// </summary>
        public const string BAN_EXIT_MINI_GAME_TIPS = "您将退出本局挑战，退\n出后当前游戏进度丢失。\n确定要退出吗？";

        public const string BAN_MINI_GAME_CANCLE = "取消";

        public const string BAN_MINI_GAME_CONFIRM = "确定";
    }

    public class SettingStr
    {
        /// <summary>
        /// The five section headers share the same full-width brackets, so they read as one set.
        /// </summary>
        public const string SETTING_TIME = "【活动时间】";

        public const string SETTING_CONTENT = "【活动内容】";

        public const string SETTING_RANGE = "【活动范围】";

        public const string SETTING_RULE = "【活动规则】";

        public const string SETTING_AWARD = "【活动奖励】";

        public const string SETTING_SILVER = "银两：";

        public const string SETTING_STONE = "灵石：";

        public const string SETTING_BUG = "BUG提交成功，感谢您的支持！";

        public const string SETTING_BUGFAIL = "提交失败";

        //兑换
        public const string CDKEY_ERROR = "兑换码错误";

        public const string CDKEY_SUCCESS = "兑换成功！礼包已放入背包，快去看看吧~";

        public const string CDKEY_USED = "兑换码已使用";

        /// <summary>
        /// None of the redeem-code messages takes an argument. Each one is a complete sentence for
        /// one outcome.
        /// </summary>
        public const string CDKEY_CONVERTED_SMAE = "已兑换过该类型的礼包";

        //设置界面----切换账号
        public const string SETTING_SWITCH_ACCOUNT = "切换账号";

        //设置后退按钮
        public const string SETTING_GOTO_LOGIN = "返回登录";


    }

    public class MessageItem
    {
        /// <summary>
        /// Texts exist only for three, two and one days, and none takes an argument, so no other
        /// remaining time has a matching constant here.
        /// </summary>
        public const string TIME_LEFT3 = "剩余三天删除";
        public const string TIME_LEFT2 = "剩余二天删除";
        public const string TIME_LEFT1 = "剩余一天删除";
    }

    //点石成金
    public class MidasTouchStr
    {
        /// <summary>
        /// GET_SILVER takes the amount, and GET_STRIKE takes the multiplier, so 2 gives "暴击2倍".
        /// </summary>
        public const string GET_SILVER = "获得{0}";

        public const string GET_STRIKE = "暴击{0}倍";

        public const string STONE_NOT_ENOUGH = "灵石不足！";

        public const string COUNT_NOT_ENOUGH = "次数不足！";

    }

    //任务
    public class TaskStr
    {
        public const string GET_SCORE = "获得：{0}积分";

        public const string GET_STONE = "{0}灵石";

        public const string GET_PROGRESS = "进度：{0}";

        /// <summary>
        /// Takes two counts in full-width parentheses: (1, 3) gives "（今日可用1/3）".
        /// </summary>
        public const string MIDAS_REMAIN = "（今日可用{0}/{1}）";

        /// <summary>
        /// Takes the score threshold, so 60 gives "达到60积分可领取".
        /// </summary>
        public const string HOW_SCORE_CAN_GET = "达到{0}积分可领取";

        public const string GIFT_BUTTON_TIPS_GET_AWARD = "领 取";

        public const string GIFT_BUTTON_TIPS_CONFORM = "确 定";

        public const string EVERYDAY_AWARD_TITLE = "日常任务奖励";
    }

    public class FusionStr
    {

        /// <summary>
        /// Only wraps the argument in square brackets, so "丹" gives "[丹]".
        /// </summary>
        public const string FUSION_TURN_INTO = "[{0}]";

        /// <summary>
        /// Takes three arguments: tag content, current count and required count. The tag pair
        /// surrounds both counts, so ("ff0000", 3, 10) gives "需要魂魄：[ff0000]3/10[-]".
        /// FUSION_NEED_SUTRA has the same layout.
        /// </summary>
        public const string FUSION_NEED = "需要魂魄：[{0}]{1}/{2}[-]";

        public const string FUSION_NEED_SUTRA = "需要碎片：[{0}]{1}/{2}[-]";

        public const string FUSION_DUPLICATE = "获得途径：{0}";

        public const string FUSION_COUNT = "数量：{0}";

        public const string FUSION_FRAGMENT = "{0}碎片";

        public const string FUSION_SOUL = "{0}魂魄";

        /// <summary>
        /// Two labels separated by '|'. STR2 has three entries and STR3 has four, so each split
        /// gives a different index range.
        /// </summary>
        public const string FUSION_SUB_MODEL_STR = "精英副本：|副本：";
		
		public const string FUSION_SUB_MODEL_STR2 = "万兽林：|蓬莱仙会：|天帝宝库";
		
		public const string FUSION_SUB_MODEL_STR3 = "坊市|宗门黑市|宗门典藏|山河榜兑换";
		
		/// <summary>
		/// Begins with a space so it can be appended straight after a label.
		/// </summary>
		public const string FUSION_SUB_MODEL_STR4 = " [FF6366](未开放)[-]";
    }

    public class ReadyFightStr
    {
        public const string NOT_ENOUGH = "神识微弱，无法进入副本！";

        public const string ENTER_NUM_MAX = "今日挑战次数已用完！";

        public const string IS_FULL = "是否回满？";

        public const string IS_RECHARGE = "灵石不足，是否去充值？";

        public const string RESET_STONE_NOT_ENOUGH = "灵石不足！";

        public const string RESET_COUNT = "重置次数";
        public const string RESET_NORMAL = "开始战斗";

        /// <summary>
        /// The stone cost goes inside the tag pair, so 50 gives "是否花费[48fe00]50灵石[-]重置副本进入次数？".
        /// </summary>
        public const string COST_STONE = "是否花费[48fe00]{0}灵石[-]重置副本进入次数？";

        /// <summary>
        /// Takes the refresh count, so 2 gives "(今天已刷新[48fe00]2[-]次)".
        /// </summary>
        public const string RESET_TIMES = "(今天已刷新[48fe00]{0}[-]次)";

        //精英副本挑战次数
        public const string RESET_ELITE_TIMES = "挑战次数：[{0}]{1}[-]/{2}";

        /// <summary>
        /// The argument is a cost text inserted after the colon.
        /// </summary>
        public const string FIGHT_CONSUME = "消耗：{0}";

        public const string START_AWARD_TITLE = "星级奖励";
        /// <summary>
        /// Takes a star count, so 3 gives "达到3星可领取".
        /// </summary>
        public const string START_AWARD_DESC = "达到{0}星可领取";
    }

    public class LoginStr
    {

        /// <summary>
        /// The server status is used as the index into this array. Index 0 and index 4 both show
        /// 未开启, so two different status values look the same on screen. There is one entry for each
        /// status 0-6 (ServerStatusType). The array is static and writable, so element changes are
        /// global.
        /// </summary>
        public static string[] SERVER_LIST_STATUS = { "[989898]未开启[-]", "[00ff4e]开启[-]", "[00ff4e]推荐[-]", "[f83b1d](火爆)[-]", "[989898]未开启[-]", "[989898]维护中[-]", "[f83b1d]爆满[-]" };

        public const string LOGIN_RLOGIN = "豆丫登录";

        public const string LOGIN_RESGISTER = "注册账号";

        public const string LOGIN_TITLE = "注册账号";

        public const string LOGIN_PARM_ERROR = "参数错误";

        /// <summary>
        /// The length rules in this message and the password messages below are fixed text. They
        /// are not tied to any check in this class.
        /// </summary>
        public const string LOGIN_NAME_ERROR = "请输入3－16个字符的用户名";

        public const string LOGIN_NAME_NOTHING = "请输入用户名";

        public const string LOGIN_PASSWORD_NOTHING = "请输入密码";

        public const string LOGIN_PASSWORD2_NOTHING = "请输入确认密码";

        public const string LOGIN_PASS_OUT = "请输入6-20位密码";

        public const string LOGIN_PASS2_OUT = "请输入6-20位确认密码";

        public const string LOGIN_PASS_ERROR = "两次输入密码不一致";

        public const string REGISTER_USER_HAD = "用户名已存在";

        public const string REGISTER_SUCCESS = "注册成功";

        public const string REGISTER_FAIL = "注册失败";

        public const string IS_KEYWORDS = "含有敏感词汇，请重新输入";

        public const string IS_INVALIDE = "含有非法字符，请重新输入";

        public const string HAS_SPACE = "含有空格，请重新输入";

        /// <summary>
        /// INPUT_TIPS and NEED_INPUT both state a 2 to 6 character limit as literal text.
        /// </summary>
        public const string INPUT_TIPS = "2~6个字符的汉字、字母数字及常见字符。";

        public const string NEED_INPUT = "用户名为2~6个字符";

        public const string ERROR_LOGIN = "登录失败";

        public const string NETWORK_BREAK = "无法连接到网络，请查看网络设置！";

        public const string LOGIN_FAILD = "登录失败，请稍后重试";

        public const string CHANGE_NAME_SUCCED = "修改成功";

        public const string LOGIN_PASSWORD_ERROR = "用户名或密码错误";

        public const string LOGIN_NO_USER = "用户不存在";

        public const string LOGIN_USER_ERROR = "用户帐号异常";

        public const string LOGIN_SERVECE_ERROR = "服务器登录异常需要重新登录";

        public const string LOGIN_STATUS_ERROR = "帐号异常,请重新登录";

        public const string LOGIN_ON_KICK = "您的账号已在其他地方登录";

        public const string CHANGE_NAME_REPEATED = "昵称重复，请重新输入";

        public const string CHANGE_NAME_NONE = "昵称未修改";

        public const string CHANGE_LENG_NOT_MATCH = "长度不符合要求，请重新输入";

        public const string SERVER_LIST_DEFAULT_STATUS = "[00FF00]内测[-]";
        public const string SERVER_UNDER_MAINTENANCE = "服务器正在维护····";
        public const string SERVER_OVER_LOAD = "服务器人数已满，请选择其他服务器";
        /// <summary>
        /// Takes three arguments, month, day and hour, each placed before its unit character.
        /// </summary>
        public const string SERVER_NOT_OPEN = "服务器维护中...\n预计开服时间：{0}月{1}日{2}点";

        //登录界面
        public const string GUEST_LOGIN = "来宾登录";

        public const string ACCOUNT_LOGIN = "账号登录";

        public const string SINA_LOGIN = "新浪微博登录";

        public const string QQ_LOGIN = "QQ登录";

        //登陆界面－账号登录
        public const string USERNAME_ERROR = "用户名不合法，请重新输入";

        public const string PASSWORD_ERROR = "密码不合法，请重新输入";

        public const string PASSWORD_LEN_ERROR = "请输入4—12位密码";

        public const string ACCOUNT_LOCKED = "账户锁定";

        public const string ACCOUNT_ERROR = "用户名或密码错误";

        //登陆界面－点击“切换账号”按钮提示
        public const string SWITCH_ACCOUNT_FAILED = "";
        //登陆界面－click设置密码按钮后返回账号登录界面
        public const string SET_PASSWORD_SUCCESS = "设置密码成功";
    }

    //首页
    public class HomeStr
    {
        //功能未开发
        public const string FUNCTION_NOT_OPEN = "功能暂未开放，敬请期待！";

        public const string SHEN_SHI = "神识+{0}";
    }

    //声望榜
    public class RankListStr
    {
        /// <summary>
        /// The reward time is written into the text and is not filled from a value.
        /// </summary>
        public const string CHALLENGE_DESC = "每天21：00发放奖励，排名越靠前，奖励越丰厚。";

        /// <summary>
        /// Takes tag content then a count: ("ffffff", 5) gives "X [ffffff]5[-]". REPUTATION_NUM is
        /// the same form without the "X " prefix.
        /// </summary>
        public const string EXCHANGE_NUM = "X [{0}]{1}[-]";

        public const string REPUTATION_NUM = "[{0}]{1}[-]";

        public const string EXCHANGE_CONSUM = "是否花费[48fe00]{0}灵石[-]刷新一批物品";

        public const string EXCHANGE_REFRESH = "刷新";

        public const string EXCHANGE_CANCEL = "取消";

        public const string RESET = "重置";

        public const string NOT_ENOUGH = "兑换所需声望不够！";

        //是否花费若干灵石重置挑战次数
        public const string RESET_CHALLENGE_NUM = "是否花费{0}灵石重置挑战次数";

        /// <summary>
        /// REFRESH_NOW_12 and REFRESH_NEXT_12 hold the same text but are separate constants.
        /// </summary>
        public const string REFRESH_NOW_12 = "12:00";

        public const string REFRESH_NOW_18 = "18:00";

        public const string REFRESH_NEXT_12 = "12:00";

        //兑换物品失败！可能排名有所变动，请刷新挑战次数的提醒
        public const string EXCHANGE_PROP_ERROR = "兑换物品失败！";

        public const string EXCHANGE_PROP_SUCCES = "兑换成功！";

        ///当日重置次数已用完！请明天再来！
        public const string PVP_RESET_TIME_OVER = "当日重置次数已用完！";

        public const string PVP_ORDER_CHANGE = "名次已变动，请刷新再来!";

        public const string EXCHANGEED = "次物品已经兑换过了！";

        public const string VIP_LEVEL_NOT_ENOUGH = "VIP等级不够，不能重置，请提升vip等级后再来！";

        /// <summary>
        /// FIGHT_REPORT_PASSIVITY and FIGHT_REPORT_ACTIVITY take the other player's name. The hour
        /// and minute forms below take counts, so 3 gives "3小时前", while FIGHT_REPORT_DAY has no
        /// argument.
        /// </summary>
        public const string FIGHT_REPORT_PASSIVITY = "{0}挑战了你";

        public const string FIGHT_REPORT_ACTIVITY = "你挑战了{0}";

        public const string FIGHT_REPORT_DAY = "一天以前";

        public const string FIGHT_REPORT_HOUR = "{0}小时前";

        public const string FIGHT_REPORT_MINUTE = "{0}分钟前";

        //3次 但是要提升vip等级 所以是可选提示（未激活）
        public const string SUTRA_TIMES_NO_ACTIVITY = "激活条件：VIP{0}[ff5454](未激活)[-]";

        /// <summary>
        /// Both condition texts take the VIP level, and they differ only in their tag and bracketed
        /// state.
        /// </summary>
        public const string SUTRA_TIMES_ACTIVITY = "激活条件：VIP{0}[00ff4e](已激活)[-]";
    }

    public class SplendidActivityStr
    {
        public const string SPLENDID_MUST_GET = "购买后马上领取";

        public const string SPLENDID_ACCUMULATE = "今日可领取";

        public const string SPLENDID_LEVEL = "达到{0}级可领取";

        //Month

        public const string SPLENDID_REMAIN_DAY = "剩余天数\n{0}/30";

        /// <summary>
        /// Takes the stone amount, so 100 gives "领取成功，灵石+100".
        /// </summary>
        public const string SPLENDID_TREASUREVASE_GET = "领取成功，灵石+{0}";

        public const string SPLENDID_MONTHC_RECHARGE = "购买月卡";

        public const string SPLENDID_YAOCHAN_RECHARGE = "购买聚宝盆——腰缠万贯";

        public const string SPLENDID_JINYU_RECHARGE = "购买聚宝盆——金玉满堂";

        public const string SPLENDID_FUKE_RECHARGE = "购买聚宝盆——富可敌国";

        public const string SPLENDID_BOARD_TODAY = "今天：{0}";

        /// <summary>
        /// Joins two time texts with " 至 ".
        /// </summary>
        public const string SPLENDID_TIME_PHASE = "{0} 至 {1}";

        /// <summary>
        /// Each item title below takes one number, such as an amount in yuan, a draw count, a day
        /// index or a level. SPLENDID_OPENSERVER_ITEM_TITLE with 3 gives "登录第3天".
        /// </summary>
        public const string SPLENDID_CHARGEBENEFIT_ITEM_TITLE = "累计充值满{0}元";

        public const string SPLENDID_TEN_GET_CARD_ITEM_TITLE = "天仙抽卡{0}次";

        public const string SPLENDID_DAY_RECHARGE_ITEM_TITLE = "今日充值满{0}元";

        public const string SPLENDID_XIAN_YU_EXCHANGE_ITEM_TITLE = "消耗仙玉{0}个";

        public const string SPLENDID_CONSUMEBENEFIT_ITEM_TITLE = "累计消费满{0}灵石";

        public const string SPLENDID_OPENSERVER_ITEM_TITLE = "登录第{0}天";

        public const string SPLENDID_LEVEL_ITEM_TITLE = "{0}级奖励";

        /// <summary>
        /// Sixteen titles at indexes 0 to 15. Indexes 5, 6 and 7 all read 聚宝盆, and indexes 3 and 8
        /// differ by one character (冲 and 充), so the two compare unequal. The array is writable and
        /// shared by every reader.
        /// </summary>
        public static string[] SPLENDID_TITLE_ALL = { "精彩预告", "月卡", "开服礼包", "首冲礼包", "等级礼包", "聚宝盆", "聚宝盆", "聚宝盆", "首充礼包", "幸运转盘", "充值钜惠", "消费钜惠", "天仙送礼", "每日首冲", "仙玉兑换" ,"寻龙诀"};

        public const string SPLENDID_CHARGEBENEFIT_TOTAL = "活动期间已累计充值{0}元";

		/// <summary>
		/// Takes the amount charged today, in yuan.
		/// </summary>
		public const string SPLENDID_DAY_RECHARGE_TOTAL = "今日充值{0}元";

        public const string SPLENDID_DAY_XIAN_YU_EXCHANGE_TOTAL = "剩余仙玉{0}个";

        public const string SPLENDID_TEN_GET_CARD_TOTAL = "活动期间已进行天仙抽卡{0}次";

        public const string SPLENDID_CONSUMEBENEFIT_TOTAL = "活动期间已累计消费{0}灵石";

        //精彩预告的描述
        public const string SPLENDID_BOARD_ITEM_DESC = "近期精彩活动提前预告";

        public const string SPLENDID_TITLE = "精彩活动";

        //幸运转盘
        public const string SPLENDID_LUCKWHEEL_TITLE = "活动时间：{0}";

        public const string SPLENDID_FIRSTCHARGE_AWARD_TITLE = "首冲大礼包";

        public const string SPLENDID_LUCKWHEEL_AWARD_TITLE = "幸运转盘";

        /// <summary>
        /// Takes the stone cost per spin. SPLENDID_LUCKWHELL_MULTI_BTN takes a spin count, so 10
        /// gives "转10次".
        /// </summary>
        public const string SPLENDID_LUCKWHEEL_STONE_CONSUME = "花费{0}灵石";

        public const string SPLENDID_LUCKWHEEL_CURRENT_STONE = "当前灵石:{0}";

        public const string SPLENDID_LUCKWHEEL_FREE_CHANCE = "还有{0}次免费机会";

        public const string SPLENDID_LUCKWHEEL_LACK_STONE = "灵石不足!";

        public const string SPLENDID_NOT_IN_TIME = "不在活动时间内";

        //按钮转次数
        public const string SPLENDID_LUCKWHELL_MULTI_BTN = "转{0}次";
    }

    public class RechargeStr
    {
        /// <summary>
        /// Takes the stone amount of the product, so 60 gives "购买60灵石".
        /// </summary>
        public const string PRODUCT_NAME = "购买{0}灵石";

        public const string RECHARGE_FAILD = "充值失败";

        public const string RECHARGE_SUCCESS = "充值成功";

        public const string RECHARGE_LOST = "订单不存在";

        /// <summary>
        /// RECHARGE_SOULFORCE and RECHARGE_LEFTTIME take an item name, while SOULFORCE and LEFTTIME
        /// take the amount added.
        /// </summary>
        public const string RECHARGE_SOULFORCE = "使用{0}可增加魂力";

        public const string SOULFORCE = "魂力+{0}";

        public const string RECHARGE_LEFTTIME = "使用{0}可增加保护时间";

        public const string LEFTTIME = "剩余时间+{0}";
    }

    public class PVPStr
    {
        //次数不够请去坊市购买
        public const string TIME_NOT_ENOUGH = "次数不够";

        public const string TIMES_NOT = "请休息一会再来挑战";

        /// <summary>
        /// Takes two counts: (2, 5) gives "进度：2/5次".
        /// </summary>
        public const string PVP_TASK_PROGRESS = "进度：{0}/{1}次";
    }

    //分享成功
    public class OtherPlatFormStr
    {
        public const string SHARE_CARD = "人品爆表，抽到一张神卡";

        public const string SHARE_GAME = "幸福感瞬间满溢，激动的心情无以言表的说，大家快来围观！";

        public const string SHARE_SUCCESS = "分享成功";

        public const string SHARE_FAILED = "分享失败";


    }

    public class SynthesizeStr
    {
        public const string NO_OBJECT = "请选择要合成的物品";

        public const string NOT_ENOUGH = "所需物品数量不足";

        /// <summary>
        /// Takes two arguments around a slash, in the same form as FriendsStr.GIFT_NUM.
        /// </summary>
        public const string TOTAL_CONSUME = "{0}/{1}";

        /// <summary>
        /// The item name goes inside the tag pair.
        /// </summary>
        public const string LABEL_TIP = "请输入合成[ff9c00]{0}[-]的数量";

        public const string SYNTHESIZE_SUCCESS = "合成成功";

        public const string LABLE_ALTER_TIP = "[00ff4e]三品丹药无法合成四品丹药哦~[-]";
    }

    public class TowerStr
    {

        /// <summary>
        /// Takes a floor number, so 5 gives "第5层". TOWER_AWARD_ITEM_TITLE and TOWER_HIGHEST_FLOOR
        /// take the same kind of argument.
        /// </summary>
        public const string TOWER_FLOOR_LABEL = "第{0}层";
        public const string TOWER_AWARD_ITEM_TITLE = "神仙道第{0}层";
        public const string TOWER_HIGHEST_FLOOR = "{0}层";

        public const string TOWER_RANK_FACTION = "[{0}]";

        /// <summary>
        /// The cost goes inside the tag pair, as in the other stone prompts.
        /// </summary>
        public const string TOWER_ACHIEVE_TIPS = "是否花费[48fe00]{0}灵石[-]立即完成扫荡";
        /// <summary>
        /// Takes the number of free slots each category needs.
        /// </summary>
        public const string TOWER_PACKAGE_FULL = "背包各分类空间不足{0}，无法领取奖励";

        public const string TOWER_SWEEP_FINISH = "扫荡完成";
        public const string TOWER_SWEEP_AWARD_TITLE = "神仙道扫荡奖励";
        public const string TOWER_SWEEP_AWARD_DESC = "您本次扫荡到{0}层";
        public const string TOWER_SWEEP_TIP = "请选择扫荡到的层数";
        public const string TOWER_SWEEP_MAX_TIP = "最多可扫荡到第{0}层";
        public const string TOWER_SWEEP_MIN_TIP = "扫荡目标层不可低于当前层";
        public const string TOWER_SWEEP_NO_FLOOR = "未通关层不可扫荡";
        public const string TOWER_SWEEP_NO_AWARD = "您本次扫荡未完成任何关卡";

        public const string TOWER_RESET_NO_TIMES = "您的重置次数已用完，请明天再来";
        public const string TOWER_RESET_NOT_NEED = "无需重置";
        /// <summary>
        /// The \n puts the confirmation question on its own line.
        /// </summary>
        public const string TOWER_RESET_TIP = "重置后您将回到第一关重新挑战\n确定重置？";

        public const string TOWER_IS_SWEEP = "扫荡中，无法进行此操作";
        public const string TOWER_HAS_AWARD = "您还有未领取的奖励，无法进行此操作";
    }

    public class SkillStr
    {
        public const string SKILL_INACTIVE = "未激活";

        public const string SKILL_ACTIVE_TITLE = "灵技激活";

        public const string SKILL_UPGRADE_TITLE = "灵技升级";

        public const string SKILL_ACTIVE = "激活技能";

        public const string SKILL_UPGRADE = "升级技能";

        public const string SKILL_ACTIVE_SUCCESS = "灵技激活成功";

        public const string SKILL_ACTIVE_FAIL = "灵技激活失败";

        public const string SKILL_ACTIVE_ALREADY = "该灵技已激活";

        public const string SKILL_ACTIVE_CARD_NOT_ENOUGH = "灵技激活失败，图鉴卡牌未激活";

        public const string SKILL_ACTIVE_PROP_NOT_ENOUGH = "灵技激活失败，道具不足";

        public const string SKILL_UPGRADE_SUCCESS = "灵技升级成功";

        public const string SKILL_UPGRADE_FAIL = "灵技升级失败";

        public const string SKILL_UPGRADE_MAXLEVEL = "该灵技已满级";

        public const string SKILL_UPGRADE_NO_PROP = "请先选择被吞噬的道具";

        public const string SKILL_EQUIT_SUCCESS = "灵技更换成功";

        public const string SKILL_EQUIT_FAIL = "灵技更换失败";

        /// <summary>
        /// Each of the four requirement lines ends with \n, so several can be concatenated into one
        /// block. The NOTACTIVE and ACTIVE forms differ only in their tag and status text. The card
        /// lines take a number and a name, and the prop lines take a name, an owned count and a
        /// required count.
        /// </summary>
        public const string SKILL_NEED_CARD_NOTACTIVE = "[f83b1d]图鉴{0}【{1}】（未激活）[-]\n";

        public const string SKILL_NEED_CARD_ACTIVE = "[00ff4e]图鉴{0}【{1}】（已激活）[-]\n";

        /// <summary>
        /// For example, ("碎片", 2, 5) in SKILL_NEED_PROP_NOTACTIVE gives
        /// "[f83b1d]消耗道具:碎片（2/5）[-]\n".
        /// </summary>
        public const string SKILL_NEED_PROP_NOTACTIVE = "[f83b1d]消耗道具:{0}（{1}/{2}）[-]\n";

        public const string SKILL_NEED_PROP_ACTIVE = "[00ff4e]消耗道具:{0}（{1}/{2}）[-]\n";
        
		/// <summary>
		/// Six quality names separated by '|', from index 0 白 to index 5 橙, in the same order as
		/// CardEvolveStr.EVOLUTION_MAX_QUALITY.
		/// </summary>
		public const string SKILL_NEED_CARD_QUALITY = "白|绿|蓝|紫|金|橙";

        public const string SKILL_SELECT_MAX_TIP = "最多可选择{0}个技能上阵";

        public const string SKILL_INVALID_DES = "缺";

        /// <summary>
        /// Splitting on '|' gives five entries. Index 0 is 无, and indexes 1 to 4 follow the element
        /// order of CardProfessionName.
        /// </summary>
        public const string SKILL_ATTRIBUTE = "无|水|火|风|雷";

        public const string SKILL_MULTIPLY = "×";

        /// <summary>
        /// Takes two counts: (3, 10) gives "数量:3/10". SKILL_SOUL_FORCE has the same form.
        /// </summary>
        public const string SKILL_PIECES_NUM = "数量:{0}/{1}";

        public const string SKILL_PROTECT_TIME = "碎片保护时间:";

        public const string SKILL_SOUL_FORCE = "魂力:{0}/{1}";

        //check 1.碎片是否足够 2.如果足够 请先合成技能(魂力值不够请先充值魂力)                                                                 
        public const string PIECE_IS_NOT_ENOUGH = "碎片数量不够，不能合成！";
        public const string PIECE_IS_ENOUGH = "请先合成才能进行抢夺该碎片";

        public const string NOT_ENOUGH_SOULFORCE = "没有足够的魂力";

        public const string COMPOSE_SUCCESS = "合成技能成功";

        /// <summary>
        /// A fixed warning that takes no arguments.
        /// </summary>
        public const string IN_PROTECT_TIME = "您正在保护时间内，夺宝将导致保护时间消失。是否继续?";

        //获取卡牌激活
        public const string SKILL_CARD_ACTIVE_TIPS = "获得对应品质的卡牌可激活对应条件\n\n如何获得卡牌:\n    【坊市】抽取\n    【历练】天地宝库挑战怪物\n    【坊市】购买道具紫色储物戒";

        /// <summary>
        /// The \n breaks and leading spaces produce an indented list. SKILL_NO_PROP_TIPS uses the
        /// same layout under a different first line.
        /// </summary>
        public const string SKILL_PROP_ACTIVE_TIPS = "如何获得道具:\n\n    【合成】通过对应的碎片合成\n    【夺宝】几率获得碎片\n    【山河榜】挑战成功几率获得碎片";


        public const string SKILL_NO_PROP_TIPS = "您当前没有可以吞噬的道具\n如何获得道具:\n    【融合】通过对应的碎片融合\n    【夺宝】几率获得碎片\n    【山河榜】挑战成功几率获得碎片";

        public const string SKILL_NEXT_LEVEL_EFFECT = "[00ff4e]升级效果:[-]";

        public const string SKILL_ATTRIBUTE_TITLE = "[00ff4e]卡牌属性:[-]";

        /// <summary>
        /// Takes a plan number, so 1 gives "方案1".
        /// </summary>
        public const string SKILL_RECOMMEND_ITEM_TITLE = "方案{0}";

    }

}
