/*
 * Holds the string identifiers for network messages as compile-time constants, so other code can
 * refer to a message by a symbolic name instead of repeating its text. The values come in two
 * shapes. Dotted three-part names such as "logic.cardHandler.upgradeCard" have a first segment
 * (area, gate, connector, logic or chat), a middle segment ending in "Handler", and a method name.
 * Single words beginning with "on" are event names. The class has no state and no methods, and is
 * read only through its constant members.
 */
namespace NetManager
{
	/// <summary>
	/// Each member is a const string, so its value is copied into every assembly that uses it when
	/// that assembly compiles; after changing a value here, every referencing assembly must be
	/// rebuilt or it keeps the old text.
	/// </summary>
	public class CGNetConst
	{
		/// <summary>
		/// Uses the "area" first segment, which no other constant here uses.
		/// </summary>
		public const string ROOT_GET_SERVER_ADDRESS = "area.areaHandler.queryAreaList";
		/// <summary>
		/// The value is an "on"-prefixed event name, not a dotted route, and the code here does not
		/// tie it to any activity.
		/// </summary>
		public const string SPECIAL_ACTIVITY = "onKicked";
		/// <summary>
		/// Uses the "gate" first segment, which no other constant here uses.
		/// </summary>
		public const string ROUTE_CONNECTOR = "gate.gateHandler.queryConnector";
		public const string ROUTE_CREATE_PLAYER = "logic.playerHandler.createPlayer";
		public const string ROUTE_GET_PLAYER = "logic.playerHandler.getPlayer";
		public const string ROUTE_GET_LEVEL_GIFT = "logic.playerHandler.getLevelGiveGift";
		public const string ROUTE_GET_ONLINE_GIFT = "logic.playerHandler.getOnlineGift";
		public const string ROUTE_GET_PACKAGE_EXPANSION = "logic.knapsackHandler.expandPackage";
		public const string ROUTE_GET_PACKAGE_CAEDS_SALE = "logic.knapsackHandler.saleCards";
		public const string ROUTE_GET_PACKAGE_SUTRAS_SALE = "logic.knapsackHandler.saleSutras";
		public const string ROUTE_GET_PACKAGE_PROPS_SALE = "logic.knapsackHandler.saleProps";
		public const string ROUTE_GET_SUTRAS = "logic.knapsackHandler.getSutras";
		public const string ROUTE_INSTANCE_FIGHT = "logic.instanceHandler.instanceFight";
		/// <summary>
		/// The method segment "startBattle" also appears in the next constant; only the middle
		/// segment (battleFieldHandler versus worldBossHandler) tells the two routes apart, so the
		/// full string has to be compared.
		/// </summary>
		public const string ROUTE_START_BATTLE = "logic.battleFieldHandler.startBattle";
		public const string ROUTE_WORLD_START_BATTLE = "logic.worldBossHandler.startBattle";
		public const string ROUTE_BATTLE_SWEEP = "logic.battleFieldHandler.moveUp";
		/// <summary>
		/// The connector.entryHandler group runs from here through ROUTE_VERIFY_ACCOUTN and is the
		/// only group under the "connector" first segment.
		/// </summary>
		public const string ROUTE_LOGIN = "connector.entryHandler.enter";
		public const string ROUTE_REGISTER = "connector.entryHandler.registerUser";
		public const string ROUTE_SENDAUTHCODE = "connector.entryHandler.sendAuthCode";
		public const string ROUTE_BINDPHONE = "connector.entryHandler.bindPhone";
		public const string ROUTE_SETNEWPASSWORD = "connector.entryHandler.setNewPassword";
		public const string ROUTE_VALIDATECODE = "connector.entryHandler.validateCode";
		public const string ROUTE_VERIFY_ACCOUTN = "connector.entryHandler.checkUserName";
		/// <summary>
		/// This value and ROUTE_FORM_RESORT and ROUTE_FORM_UPGRADE below share the
		/// battleArrayFormHandler segment but sit in different places in the class, so the file
		/// order does not group routes by handler.
		/// </summary>
		public const string ROUTE_FORM_RESET = "logic.battleArrayFormHandler.battleArrayFormActivate";
		public const string ROUTE_UPGRADE_CARD = "logic.cardHandler.upgradeCard";
		public const string ROUTE_EVLVE_CARD = "logic.cardHandler.evolveCard";
		public const string ROUTE_CARD_CONVERT = "logic.cardHandler.recoverCard";
		public const string ROUTE_CARD_EXCHANGE_LIST = "logic.cardHandler.getExchangeAll";
		public const string ROUTE_CARD_EXCHANGE = "logic.cardHandler.exchangeCard";
		public const string ROUTE_CARD_EXCHANGE_REFRESH = "logic.cardHandler.refreshExchange";
		public const string ROUTE_SUTRA_INTENSIFY = "logic.sutraHandler.sutraIntensify";
		public const string ROUTE_UPDATE_BATTLEARRAY = "logic.battleArrayHandler.updateBattleArray";
		public const string ROUTE_FORM_RESORT = "logic.battleArrayFormHandler.updateFormPos";
		public const string ROUTE_FORM_UPGRADE = "logic.battleArrayFormHandler.battleArrayFormUpgrade";
		public const string ROUTE_STORY_OVER = "logic.instanceHandler.playPlotOver";
		public const string ROUTE_ENTER_WORLD = "logic.instanceHandler.enterWorld";
		public const string ROUTE_GET_MAP_STAR = "logic.instanceHandler.getStarGift";
		public const string ROUTE_GET_ELITE_INSTANCE = "logic.instanceHandler.getEliteInstance";
		public const string ROUTE_GET_DUP_PROCESS = "logic.instanceHandler.getInstanceSchedule";
		public const string ROUTE_ENTER_AREA = "logic.instanceHandler.enterArea";
		public const string ROUTE_GET_PRESSINSTANCE = "logic.instanceHandler.enterInstance";
		public const string ROUTE_GET_INSTANCEOPENPLOT = "logic.instanceHandler.getInstanceOpenPlot";
		public const string ROUTE_REFRESH_ELITE_TIMES = "logic.instanceHandler.resetEliteInstance";
		public const string ROUTE_FRIENDS_GET_LIST = "logic.friendHandler.getFriendList";
		public const string ROUTE_FRIENDS_GET_INVITEE_LIST = "logic.friendHandler.getInviteeList";
		public const string ROUTE_FRIENDS_GET_INFO = "logic.friendHandler.searchFriend";
		public const string ROUTE_FRIENDS_SEND_INVITE = "logic.friendHandler.sendInvite";
		public const string ROUTE_FRIENDS_REPLY_INVITE = "logic.friendHandler.replyInvite";
		public const string ROUTE_FRIENDS_DELETE_FRIENDS = "logic.friendHandler.unfriend";
		public const string ROUTE_SHOW_FRIENDS_DETAIL = "logic.friendHandler.getFriendBattleArray";
		/// <summary>
		/// Event names such as this one and the next have no handler segment, so code that splits
		/// values on '.' finds no dot and gets a single piece back.
		/// </summary>
		public const string ADD_FRIEND_RESULT_PUSH = "onFriend";
		public const string ADD_FRIEND_INVITE_PUSH = "onFriendInvite";
		public const string ROUTE_FRIENDS_SEDN_GIFT = "logic.friendHandler.giveSingleGift";
		public const string ROUTE_FRIENDS_RECEIVE_GIFT = "logic.friendHandler.receiveFriendGift";
		public const string ROUTE_FRIENDS_BATCH_SEND_GIFT = "logic.friendHandler.batchGive";
		public const string ROUTE_FRIENDS_BATCH_RECEIVE_GIFT = "logic.friendHandler.batchReceive";
		/// <summary>
		/// Another event name kept next to the friendHandler routes. Its neighbours do not change
		/// how the value is handled.
		/// </summary>
		public const string CAN_RECEIVE_GIFT_PUSH = "onGiveGift";
		public const string ROUTE_FRIENDS_INTERCHANGE = "logic.friendHandler.interchange";
		public const string ROUTE_FIGHT_INTERCHANGE = "logic.pvpHandler.topNChallenge";
		public const string ROUTE_GET_CARDHISTORY = "logic.illustrationHandler.getPlayerIllustration";
		/// <summary>
		/// Several constants with a ROUTE_ prefix, such as this one, ROUTE_CHAT_RECEIVE and
		/// ROUTE_TASK_FINISH, hold "on" event names rather than dotted routes, so the prefix of a
		/// member name does not show which shape its value has.
		/// </summary>
		public const string ROUTE_HOME_RECEIVE = "onDeityPower";
		public const string ROUTE_HOME_SOULFORCE_RECEIVE = "onSoulForce";
		public const string ROUTE_HOME_MESSAGE_RECEIVE = "onMail";
		/// <summary>
		/// This value and ROUTE_MESSAGE_CHECKMAIL are dotted mailHandler routes, while the event
		/// names nearby start with "on"; only the value's shape separates them, not the member
		/// name.
		/// </summary>
		public const string ROUTE_MESSAGE_RECEIVE = "logic.mailHandler.getMail";
		public const string ROUTE_MESSAGE_CHECKMAIL = "logic.mailHandler.checkMail";
		/// <summary>
		/// Uses the "chat" first segment, which no other constant here uses. The matching event
		/// name is ROUTE_CHAT_RECEIVE on the next line.
		/// </summary>
		public const string ROUTE_CHAT_SEND = "chat.chatHandler.send";
		public const string ROUTE_CHAT_RECEIVE = "onChat";
		public const string ROUTE_SYSTEM_SCROLL_RECEIVE = "onSysScrollChat";
		/// <summary>
		/// The value is spelled "Demage", and the worldBossHandler route on
		/// ROUTE_ACTIVITY_NINE_TOWER_RANKLIST below uses the same spelling; since values are
		/// compared as exact text, keep the spelling as it stands.
		/// </summary>
		public const string ROUTE_WORLD_BOSS = "onWorldBossDemage";
		public const string ROUTE_ENTER_ACTIVITY = "logic.activityHandler.getActivityList";
		public const string ROUTE_ACTIVITY = "logic.activityHandler.getActivityProcess";
		public const string ROUTE_ACTIVITY_REPLY = "logic.activityHandler.replyActivity";
		public const string ROUTE_FIGHT_ACTIVITY = "logic.activityHandler.getActivityInstances";
		public const string ROUTE_ENTER_ACTIVITY_FIGHT_NODE = "logic.activityHandler.enterActivityInstance";
		public const string ROUTE_GET_ACTIVITY_SWEEP_NODE = "logic.activityHandler.getPassActivity";
		public const string ROUTE_ACTIVITY_MTZZ_RES = "logic.activityHandler.enterActivityMTZZ";
		public const string ROUTE_ACTIVITY_BUY_TIMES = "logic.activityHandler.buyActivityTimes";
		/// <summary>
		/// The ROUTE_ACTIVITY_NINE_TOWER_ members point at worldBossHandler, not activityHandler,
		/// so the member name does not show the handler the value names.
		/// </summary>
		public const string ROUTE_ACTIVITY_NINE_TOWER_BOSSINFO = "logic.worldBossHandler.getWorldBoss";
		public const string ROUTE_ACTIVITY_NINE_TOWER_RANKLIST = "logic.worldBossHandler.getDemageRanking";
		public const string ROUTE_ACTIVITY_NINE_TOWER_GUWU = "logic.worldBossHandler.guWu";
		public const string ROUTE_GET_FACTION_LIST = "logic.factionHandler.getFactionList";
		public const string ROUTE_CREATE_FACTION = "logic.factionHandler.createFaction";
		public const string ROUTE_SEARCH_FACTION = "logic.factionHandler.searchFactionByName";
		public const string ROUTE_JOIN_FACTION = "logic.factionHandler.joinFaction";
		public const string ROUTE_GO_FACTION_HOME = "logic.factionHandler.getFactionHome";
		public const string ROUTE_LINGYUNGE_CHECK_LIST = "logic.factionHandler.getFactionAuditList";
		public const string ROUTE_GET_INVITE_LIST = "logic.factionHandler.getInviteFactionList";
		public const string ROUTE_AGREE_REFUSE_JOIN_FACTION = "logic.factionHandler.updateFactionMember";
		public const string ROUTE_GET_FACTION_MEMBER_LIST = "logic.factionHandler.getFactionMemberList";
		public const string ROUTE_REMOVE_FACTION_MEMBER = "logic.factionHandler.removeFactionMember";
		public const string ROUTE_NOMINATE_MEMBER = "logic.factionHandler.appointViceLeader";
		public const string ROUTE_DISMISS_FACTION = "logic.factionHandler.removeFactionInfo";
		public const string ROUTE_ALTER_NOTICE = "logic.factionHandler.updateNotice";
		public const string ROUTE_PRESIDENT_ABDICATE = "logic.factionHandler.leaderAbdicate";
		public const string ROUTE_LEARN_SKILL = "logic.factionHandler.learnSkill";
		/// <summary>
		/// This event name and the next two are kept beside the factionHandler routes, but they
		/// have the single-word "on" shape.
		/// </summary>
		public const string ROUTE_FACTION_MEMBER = "onFactionMessage";
		public const string ROUTE_FACTION_DISMISS_RECEIVE = "onRemoveFaction";
		public const string ROUTE_FACTION_FIRE_RECEIVE = "onFirePlayer";
		public const string ROUTE_GET_BLACK_MARKET = "logic.factionHandler.getFactionMarket";
		public const string ROUTE_FACTION_MARKET_EXCHANGE = "logic.factionHandler.buyFactionMarketGoods";
		public const string ROUTE_FACTION_ENSHRINEMENT_EXCHANGE = "logic.factionHandler.buyMemberGoods";
		public const string ROUTE_GET_ENSHRINEMENT = "logic.factionHandler.getMemberGoods";
		public const string ROUTE_REFRESH_ENSHRINEMENT = "logic.factionHandler.refreshPlayerGoods";
		public const string ROUTE_FACTION_BATTLE_AREA = "logic.factionHandler.getFactionBattleArea";
		public const string ROUTE_FACTION_BATTLE_INSTANCE = "logic.factionHandler.getBattleInstance";
		public const string ROUTE_FACTION_BATTLE_RANKING = "logic.factionHandler.getBattleRanking";
		public const string ROUTE_FACTION_BATTLE_DAMAGE_RANKING = "logic.factionHandler.getInnerDamageRanking";
		public const string ROUTE_FACTION_BATTLE_MAKE_ENCOURAGE_RANKING = "logic.factionHandler.encourageBattle";
		public const string ROUTE_FACTION_BATTLE_GET_ENCOURAGE_RANKING = "logic.factionHandler.getEncourageRanking";
		public const string ROUTE_FACTION_BATTLE_RESET = "logic.factionHandler.resetBattle";
		public const string ROUTE_FACTION_BATTLE_PREPARE = "logic.factionHandler.prepareFactionBattle";
		/// <summary>
		/// This member and the next two lack the ROUTE_ prefix, yet their values are ordinary
		/// dotted factionHandler routes.
		/// </summary>
		public const string FACTION_GET_TANHE_LIST = "logic.factionHandler.getTanHeInfo";
		public const string FACTION_START_TANHE ="logic.factionHandler.startTanHe";
		public const string FACTION_TANHE_CHOISE ="logic.factionHandler.tanHeChoise";
		public const string ROUTE_CONSUME_PROPS = "logic.propsHandler.consumeProps";
		/// <summary>
		/// The member name is used as written, and callers must spell it the same way to compile.
		/// </summary>
		public const string ROUNT_BATCH_CONSUME_PROPS = "logic.propsHandler.batchConsumeProps";
		public const string ROUTE_GET_PLAYER_SIGN = "logic.giftHandler.getPlayerSign";
		public const string ROUTE_EVERYDAY_SIGN = "logic.giftHandler.everydaySign";
		public const string ROUTE_SUPPLEMENT_SIGN = "logic.giftHandler.signedSupplement";
		public const string ROUTE_GET_BOX_GIFT = "logic.giftHandler.getSignGift";

		/// <summary>
		/// This route and ROUTE_SIGN name signHandler, while the routes above them name
		/// giftHandler, so the two sign-in groups point at different handlers.
		/// </summary>
		public const string		ROUTE_GET_SIGN_INFO					= "logic.signHandler.getPlayerSignInfo";
		public const string		ROUTE_SIGN							= "logic.signHandler.playerEverydaySign";

		public const string MARKET_BUY_COMMODITY = "logic.marketHandler.buyCommodity";
		/// <summary>
		/// MARKET_BUY_GOODS holds the same text as MARKET_BUY_COMMODITY on the line above. Because
		/// both are constants with equal values, a C# switch cannot use both as case labels (the
		/// compiler reports a duplicate case), and equality tests on the value cannot tell which
		/// member was used.
		/// </summary>
		public const string MARKET_BUY_GOODS = "logic.marketHandler.buyCommodity";
		public const string MARKET_GET_CARD = "logic.marketHandler.enterDraw";
		public const string MARKET_BUYED_COMMODITY = "logic.marketHandler.getBoughtList";
		public const string MARKET_GET_RANDOM_CARD = "logic.marketHandler.drawFromPool";
		public const string MARKET_GET_RANDOM_CARD_LOW_TEN = "logic.marketHandler.lowTenTimesDraw";
		public const string MARKET_GET_SPECIAL_GOODS = "logic.marketHandler.getSpecialSellInfo";
		public const string MARKET_VIP_RECHARGE_REQUEST_ORDERNO = "logic.rechargeHandler.createOrder";
		public const string MARKET_VIP_RECHARGE_COMMIT = "logic.rechargeHandler.commitRecharge";
		/// <summary>
		/// The banHandler routes from here to ROUTE_AWARD_BAN pair destroy, recover and settle
		/// methods under one handler.
		/// </summary>
		public const string ROUTE_DESTORY_BAN = "logic.banHandler.destroyBan";
		public const string ROUTE_RECOVERY_BAN = "logic.banHandler.recoverBan";
		public const string ROUTE_AWARD_BAN = "logic.banHandler.settleAccountBan";
		/// <summary>
		/// Shares the method segment "settleAccountBan" with ROUTE_AWARD_BAN but names
		/// activityHandler, so the two values differ only in the middle segment.
		/// </summary>
		public const string ROUTE_ACTIVITY_AWARD_BAN = "logic.activityHandler.settleAccountBan";
		public const string ROUTE_SUTRA_REFINE = "logic.sutraHandler.sutraRefine";
		public const string ROUTE_GET_BILLBOARD = "logic.mailHandler.getNotice";
		public const string ROUTE_MIDAS_TOUCH = "logic.taskHandler.soulStoneExchangePower";
		public const string ROUTE_TASK_LIST = "logic.taskHandler.getPlayerTaskList";
		public const string ROUTE_TASK_GET_GIFT = "logic.taskHandler.getGiftOfScore";
		/// <summary>
		/// An event name placed among taskHandler routes. The dotted routes around it and this
		/// value do not share a handler segment.
		/// </summary>
		public const string ROUTE_TASK_FINISH = "onTask";
		public const string ROUTE_SHARE_SCORE = "logic.taskHandler.getShareScore";
		public const string ROUTE_GET_ACHIEVEMENT_GIFT = "logic.taskHandler.getAchievementGift";
		public const string ROUTE_BEGIN_FUSION = "logic.fusionHandler.fusionPieces";
		public const string ROUTE_SYNTHESIZE = "logic.synthesizeHandler.synthesize";
		/// <summary>
		/// The value names the playerHandler method "updateGuide". The member is still used by its
		/// own name ROUTE_GUILD.
		/// </summary>
		public const string ROUTE_GUILD = "logic.playerHandler.updateGuide";
		public const string ROUTE_POWER_LIST = "logic.playerHandler.getPowerList";
		public const string ROUTE_CHANGE_HEAD_ICO = "logic.playerHandler.setHeadImg";
		public const string ROUTE_ALTER_NICKNAME = "logic.settingHandler.updateNickname";
		public const string ROUTE_EXCHANGE_GIFT = "logic.cdKeyHandler.conversion";
		public const string ROUTE_FEEDBACK_BUG = "logic.feedBackHandler.saveFeedBacks";
		public const string ROUTE_GET_PILL_INFO = "logic.battleArrayHandler.getPlayerPillsBySlotNo";
		public const string ROUTE_GET_PILL_REMOVE = "logic.battleArrayHandler.removeSlotPill";
		public const string ROUTE_GET_PILL_EAT = "logic.battleArrayHandler.eatPillForSlot";
		public const string ROUTE_GET_PILL_EXCHANGE = "logic.battleArrayHandler.updateSlotPill";
		/// <summary>
		/// The RANK_ group runs to RANK_GET_TASK_GIFT and points at pvpHandler.
		/// ROUTE_FIGHT_INTERCHANGE, further up, also points at pvpHandler.
		/// </summary>
		public const string RANK_CHANGE_CHALLENGER = "logic.pvpHandler.getPVPList";
		public const string RANK_GET_NEW_ORDER = "logic.pvpHandler.pvpPrepare";
		public const string RANK_LIST = "logic.pvpHandler.getPVPRankList";
		public const string RANK_MARKET = "logic.pvpHandler.getPVPMarketList";
		public const string RANK_REFRESH_MARKET = "logic.pvpHandler.refreshMarketList";
		public const string RANK_CHANGE_GET_EXCHANGE = "logic.pvpHandler.pvpBattle";
		public const string RANK_CHALLENGE_TIMES_RESET = "logic.pvpHandler.buyPVPTimes";
		public const string RANK_RECHANGE_GOODS = "logic.pvpHandler.buyGoods";
		public const string RANK_RESET_PVP_TIMES = "logic.pvpHandler.resetPVPTimes";
		public const string RANK_FIGHT_REPORT = "logic.pvpHandler.getFightReport";
		public const string RANK_GET_TASK_LIST = "logic.pvpHandler.getPVPTask";
		public const string RANK_GET_TASK_GIFT = "logic.pvpHandler.getPvpGift";
		/// <summary>
		/// The SKILL_ members point at cardHandler, not a skill handler.
		/// </summary>
		public const string SKILL_UPGRADE = "logic.cardHandler.gainSkill";
		public const string SKILL_FORGET = "logic.cardHandler.forgetSkill";
		public const string ROUTE_SPLENDID_OPENITEM = "logic.specialActivityHandler.getSAOpenItemList";
		public const string ROUTE_SPLENDID_GET_AWARD = "logic.specialActivityHandler.getSAAward";
		public const string ROUTE_SPLENDID_GET_CONFIG = "logic.specialActivityHandler.getSAConfig";
		/// <summary>
		/// This event name and the two after it close the set of "on" values that sit among the
		/// dotted routes.
		/// </summary>
		public const string ROUTE_SPLENDID_RECEIVE = "onSA";
		public const string ROUTE_ON_XIANMEI_STATUS = "onXianMei";
		public const string ROUTE_ON_FIGHTREPORT_STATUS = "onFightReport";
		/// <summary>
		/// Shares the method segment "startCircle" with FIND_DRAGON_ITEM two lines below. The
		/// middle segments (luckyWheelHandler versus xunLongJueHandler) are all that separate the
		/// two values.
		/// </summary>
		public const string LUCK_WHEEL_START = "logic.luckyWheelHandler.startCircle";
		public const string LUCK_WHEEL_TIMES = "logic.luckyWheelHandler.getFreeTimes";
		public const string FIND_DRAGON_ITEM = "logic.xunLongJueHandler.startCircle";
		public const string FIND_DRAGON_VIEW = "logic.xunLongJueHandler.getActivityInfo";
		public const string FIND_DRAGON_RESET = "logic.xunLongJueHandler.resetCircle";
		
		/// <summary>
		/// The climbTowerHandler group runs from here to ROUTE_TOWER_BATTLE. The extra whitespace
		/// around "=" does not change the values.
		/// </summary>
		public const string		ROUTE_TOWER_ENTER					= "logic.climbTowerHandler.enterTower";
		public const string		ROUTE_TOWER_MONSTERLIST				= "logic.climbTowerHandler.getTowerMonsters";
		public const string		ROUTE_TOWER_RANK					= "logic.climbTowerHandler.towerRank";
		public const string		ROUTE_TOWER_RESET					= "logic.climbTowerHandler.resetTower";
		public const string		ROUTE_TOWER_GET_AWARD				= "logic.climbTowerHandler.getTowerGift";
		public const string		ROUTE_TOWER_SWEEP					= "logic.climbTowerHandler.towerMoveUp";
		public const string		ROUTE_TOWER_CANCEL_SWEEP			= "logic.climbTowerHandler.cancelMoveUp";
		public const string		ROUTE_TOWER_ACHIEVE					= "logic.climbTowerHandler.rightNowFinish";
		public const string 	ROUTE_TOWER_BATTLE					= "logic.climbTowerHandler.towerBattle";

		/// <summary>
		/// Routes from here to the end of the class use two handlers, lingqiSkillHandler and
		/// lingqiRapeHandler.
		/// </summary>
		public const string 	ROUTE_SPRITESKILL_ACTIVE			= "logic.lingqiSkillHandler.learnLingqiSkill";
		/// <summary>
		/// The method segments on this line and the next begin with an upper-case letter, unlike
		/// most others. The C# string == operator compares case-sensitively, so the casing is part
		/// of the value.
		/// </summary>
		public const string 	ROUTE_SPRITESKILL_UPGRADE			= "logic.lingqiSkillHandler.AddLingqiSkillExp";
		public const string 	ROUTE_SPRITESKILL_EQUIP				= "logic.lingqiSkillHandler.EquipLingqiSkill";
		/// <summary>
		/// These last two values name lingqiRapeHandler. They are the only routes that use that
		/// middle segment.
		/// </summary>
		public const string 	ROUTE_SPRITESKILL_GET_PIECES		= "logic.lingqiRapeHandler.getPiecesInfo";
		public const string 	ROUTE_SPRITESKILL_SNATCH_PIECES		= "logic.lingqiRapeHandler.startRapeBattle";
	}
}
