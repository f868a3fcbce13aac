/*
 * Gathers the string keys that name the game's prefabs, art assets and sprites in one class, so
 * other code can refer to them by constant instead of repeating literals. Nearly every value is a
 * slash-separated path with no file extension. Each is rooted at a top-level folder such as Prefab
 * or Art, and the next segment groups the assets by game system. A few values are bare sprite
 * names, or prefixes that need more text before they name one asset. The class keeps no state
 * beyond one static array of brace-wrapped tokens, and nothing in it depends on call order.
 */
using UnityEngine;

/// <summary>
/// Every member except RES_ALL_FACES is a const, which C# makes implicitly static, so code reads
/// them as BaseRes.NAME without an instance. Const values are copied into the using code when it
/// compiles, so a changed path reaches another assembly only after that assembly is rebuilt.
/// </summary>
public class BaseRes
{

	// prefab--------------------------------------

	// 战斗
	public const string RES_BATTLE_CARD_PREFAB = "Prefab/Battle/CardPrefab/CardPrefab";								// 小卡片prefab路径
	/// <summary>
	/// The hp_ prefabs in Prefab/Battle/Tips (hp_tip, hp_7, hp_MISS, hp_8, hp_BuXue) are five
	/// separate files; the repeated 血量提示 comment does not mean they share one asset.
	/// </summary>
	public const string RES_BATTLE_HP_TIP_PREFAB = "Prefab/Battle/Tips/hp_tip"; 									// 血量提示
	public const string RES_BATTLE_LINGQI_EFFECT = "Prefab/Battle/LingqiSkillEffect";								// 灵器技能特效
	/// <summary>
	/// Points into Prefab/Common although it sits in the battle block; the section headings in this
	/// class group constants loosely and do not match folders.
	/// </summary>
	public const string RES_UPDATE_MSG = "Prefab/Common/UpdateMsgTips";												// 公共更新提示
	public const string RES_BATTLE_HP_TIP_7_PREFAB = "Prefab/Battle/Tips/hp_7"; 									// 血量提示
	public const string RES_BATTLE_HP_TIP_MISS_PREFAB = "Prefab/Battle/Tips/hp_MISS"; 								// 血量提示
	public const string RES_BATTLE_HP_TIP_8_PREFAB = "Prefab/Battle/Tips/hp_8"; 									// 血量提示
	/// <summary>
	/// Kept in the same Prefab/Battle/Tips folder as the hp_ prefabs, so moving that folder means
	/// editing all of these paths together.
	/// </summary>
	public const string RES_WORLD_BOSS_HP_PREFAB = "Prefab/Battle/Tips/worldBoss_hp_tip"; 							// 世界boss血量提示
	public const string RES_BATTLE_HP_TIP_BUXUE_PREFAB = "Prefab/Battle/Tips/hp_BuXue"; 							// 血量提示
	

	// 图片资源------------------------------------

	// 卡片slot
	public const string RES_CARD_SLOT_PREFIX = "card_slot0";			// 卡片slot前缀


	//card

	public const string RES_CARD_BIG_PREFAB = 
		"Prefab/Card/CardShow";										// 卡片界面
	/// <summary>
	/// The declaration is split over two lines: the value is the string literal on the following
	/// line, with the trailing comment after it.
	/// </summary>
	public const string RES_CARD_EVOLE_AE_PREFAB = 
		"Prefab/Card/CardEvolveAE";									// 卡片培养界面
	/// <summary>
	/// Both upgrade animations sit one folder deeper, under Prefab/Card/CardUpGrade; the 1 and 2 in
	/// the names only tell the two constants apart.
	/// </summary>
	public const string RES_CARD_UPGRADE_1_PREFAB = 
		"Prefab/Card/CardUpGrade/AE_UpGrade_MainCard";				// 卡片升级中间动画
	public const string RES_CARD_UPGRADE_2_PREFAB = 
		"Prefab/Card/CardUpGrade/AE_UpGrade_WasteCard";				// 卡片升级下方动画

	//market
	public const string RES_MARKET_PREFAB = "Prefab/Market/PropertyItem";								//一般的点击
	public const string RES_MARKET_SPECIAL_PREFAB="Prefab/Market/GoodsItem";//专属商店
	/// <summary>
	/// VIP counterpart of the PropertyItem list entry above, also in Prefab/Market; it has no
	/// comment of its own.
	/// </summary>
	public const string RES_MARKET_VIP_PREFAB = "Prefab/Market/VIPPropertyItem";
	public const string RES_BUY_VIEW_PREFAB = "Prefab/Market/BuyView";
	public const string RES_VIP_BUY_VIEW_PREFAB = "Prefab/Market/VIPBuyConfirm";									//VIP购买界面
	public const string RES_VIP_GIFT_ICON_PREFAB = "Prefab/Market/GiftIcon";									//VIP商店中礼包的Icon
	public const string RES_VIP_GIFT_DETAIL_PREFAB = "Prefab/Market/GIftDetail";								//VIP商店中的礼包详情
	public const string RES_VIP_DETAIL_PREFAB = "Prefab/Market/VIpDetail";										//VIP详情
	/// <summary>
	/// Listed with the market prefabs but points into Prefab/Pattem, so it moves with that folder,
	/// not with Market.
	/// </summary>
	public const string RES_PATTEM_UPGRADE_PREFAB = "Prefab/Pattem/PattemUpgrade";								//图谱升级
	/// <summary>
	/// This and the next three list items share Prefab/Market with the VIP windows above; only the
	/// folder ties them together, and no link between item and window is expressed here.
	/// </summary>
	public const string RES_VIP_SERVICE_ITEM_PREFAB = "Prefab/Market/VIPServiceItem";
	public const string RES_VIP_GIFT_ITEM_PREFAB = "Prefab/Market/GiftItem";
	public const string RES_VIP_RECHARGE_ITEM_PREFAB = "Prefab/Market/RechargeItem";
	public const string RES_VIP_RECHARGE_MONTH_ITEM_PREFAB = "Prefab/Market/RechargeMonthItem";
	/// <summary>
	/// Draw-result content is stored in Prefab/Market, not in the Card folder.
	/// </summary>
	public const string RES_MARKET_GETCARD_CONTENT = "Prefab/Market/GetCardContent";							//抽卡结果

	/// <summary>
	/// Battle drop icon, stored directly under Prefab/Battle rather than in a subfolder.
	/// </summary>
	public const string RES_DROP_AWAED_PREFAB = "Prefab/Battle/DropAwardIcon";									// 掉落奖励图标
	/// <summary>
	/// Knife, Stationary and DrawPic are three distinct QTE prefabs in Prefab/Battle/Qte, the same
	/// folder as the QTE tip and blood effects a few lines down.
	/// </summary>
	public const string RES_BATTLE_QTE_PREFAB = "Prefab/Battle/Qte/Knife";
	public const string RES_BATTLE_QTE_STATIONARY_PREFAB = "Prefab/Battle/Qte/Stationary";
	public const string RES_BATTLE_QTE_DRAW_PREFAB = "Prefab/Battle/Qte/DrawPic";
	public const string RES_QTE_TIPS = "Prefab/Battle/Qte/Qte_tips";												// qte特效
	public const string RES_QTE_Blood_TIPS = "Prefab/Battle/Qte/Blood";												// qte小血滴特效（连击中小血滴）
	/// <summary>
	/// Dust effect lives at the top of Prefab/Battle, beside DropAwardIcon.
	/// </summary>
	public const string RES_BATTLE_dust = "Prefab/Battle/dust";																	//灰尘

	//billboard
	public const string RES_HOME_BILLBOARD_ITEM =				//公告item
		"Prefab/Home/BillboardPrefab";							
	/// <summary>
	/// Container prefab; RES_HOME_BILLBOARD_ITEM just above is the entry prefab, and both are in
	/// Prefab/Home.
	/// </summary>
	public const string RES_HOME_BILLBOARD =					//整个公告
		"Prefab/Home/Billboard";								

	//player
	public const string RES_HOME_USER_INFO =					//玩家信息
		"Prefab/Home/PlayerInfo";	
	/// <summary>
	/// Also in Prefab/Home with the player info prefab; the two are separate assets.
	/// </summary>
	public const string RES_HOME_USER_CHANGE_ICO = 			//改变玩家头像
		"Prefab/Home/ChangeiCO";

	// duplicate
	public const string RES_UPGRADE_PREFAB =				// 战斗用升级图
		"Prefab/Upgrade/UpgradePrefab";

	/// <summary>
	/// Shares Prefab/Upgrade with RES_UPGRADE_PREFAB under the duplicate heading.
	/// </summary>
	public const string RES_UPGRADE_FUNCTIONTIP =		    //升级开启功能的提示
		"Prefab/Upgrade/FunctionOpenTip";
	
	/// <summary>
	/// Holds the same path text as RES_PATTEM_CARD_SHOW further down. They are separate constants,
	/// so editing one does not change the other.
	/// </summary>
	public const string RES_CARD_PATTEM_PREFAB =			// 卡片框
		"Prefab/Pattem/PattemCardShow";
	public const string RES_CARD_PATTEM_SELECT_MARK_PREFAB =	// 图形选择符
		"Prefab/Pattem/PattemSelectMark";	
	/// <summary>
	/// Shares its comment with the MARK constant above but names a different file, PattemSelectFlag
	/// instead of PattemSelectMark.
	/// </summary>
	public const string RES_CARD_PATTEM_SELECT_FLAG_PREFAB =	// 图形选择符
		"Prefab/Pattem/PattemSelectFlag";	

	/// <summary>
	/// Starts a pattern repeated for sutras, props and fusions. Each ..._ICON_PREFAB points to a
	/// plain icon, and its ..._ICON_NAME partner points to an IconWithName variant in the same
	/// folder.
	/// </summary>
	public const string RES_CARD_ICON_PREFAB =				// 卡片小图标
		"Prefab/Card/CardIcon";
	public const string RES_PACKAGE_ICON_PREFAB =				// 背包小图标
		"Prefab/Card/PackageIcon";
	public const string RES_CARD_ICON_NAME =					// 卡片小图标带名字的
		"Prefab/Card/CardIconWithName";
	/// <summary>
	/// Conversion list entry in Prefab/Card; the conversion window itself is RES_CARD_CONVERT in
	/// the UI block.
	/// </summary>
	public const string RES_CARD_EXCHANGE_ITEM =				// 卡片转换列表
		"Prefab/Card/CardExchangeItem";


	/// <summary>
	/// The skill entry and skill description entry are two prefabs in Prefab/Card, each reached
	/// through its own constant.
	/// </summary>
	public const string RES_CARD_SKILL_DISPLAY_ITEM =			// 卡片展示项--------技能
		"Prefab/Card/SkillDisplayItem";
	public const string RES_CARD_SKILL_DISPLAY_DESC_ITEM =		// 卡片展示项--------技能描述
		"Prefab/Card/SkillDisplyaDescItem";

	/// <summary>
	/// First of the Prefab/Sutra constants; more sutra detail and upgrade prefabs follow in the
	/// prop section.
	/// </summary>
	public const string RES_SUTRA_ANIM_PREFAB =				// 经卷界面动画
		"Prefab/Sutra/SutraAnimation";
	public const string RES_SUTRA_ICON_PREFAB =				// 经卷小图标
		"Prefab/Sutra/SutraIcon";
	public const string RES_SUTRA_ICON_NAME =					// 经卷小图标带名字的
		"Prefab/Sutra/SutraIconWithName";

	// 道具
	public const string RES_PROP_ICON_PREFAB =				// 道具小图标
		"Prefab/Prop/PropIcon";
	public const string RES_PROP_ICON_NAME =					// 道具小图标带名字的
		"Prefab/Prop/PropIconWithName";

	// 合成
	public const string RES_FUSION_ICON_PREFAB =				// 合成物小图标
		"Prefab/Fusion/FusionIcon";
	public const string RES_FUSION_ICON_NAME =					// 合成物小图标带名字的
		"Prefab/Fusion/FusionIconWithName";
	/// <summary>
	/// The fusion result animation and the detail views below share Prefab/Fusion; the fusion
	/// window is RES_UI_FUSION later on.
	/// </summary>
	public const string RES_FUSION_RESULT_PREFAB =				// 合成结果动画
		"Prefab/Fusion/FusionResultAE";
	public const string RES_FUSION_DETAIL_PREFAB =				// 合成详情
		"Prefab/Fusion/FusionDetail";
	/// <summary>
	/// Sub-view of the fusion detail, kept as its own prefab file in the same folder.
	/// </summary>
	public const string RES_FUSION_DETAIL_GETWAY_PREFAB =				// 获得途径
		"Prefab/Fusion/FusionDetailGetWay";
	/// <summary>
	/// RES_OPRATION_MASKPANEL_PREFAB carries the same comment but names OperationMaskPanel; choose
	/// between the two by path, not by comment.
	/// </summary>
	public const string RES_MASKPANEL_PREFAB =						// 公共遮罩
		"Prefab/Common/MaskPanel";
	public const string RES_MULTIPLE_MARK_PREFAB =					// 公共半透明背景
		"Prefab/Common/multipleMark";								
	public const string RES_ICON_POOL_PREFAB =						// 公共icon-very heavy!
		"Prefab/Common/CardIconPool";
	public const string RES_OPRATION_MASKPANEL_PREFAB =				// 公共遮罩
		"Prefab/Common/OperationMaskPanel";

	// card
	public const string RES_CARD_DETAIL_PREFAB =				// 卡片详情---------
		"Prefab/Card/CardDetail";


	// prop
	public const string RES_PROP_DETAIL_PREFAB =          		 	// 道具详情
		"Prefab/Prop/PropInfoDetail";
	/// <summary>
	/// Although under the prop heading, this and the following sutra constants point into
	/// Prefab/Sutra.
	/// </summary>
	public const string RES_SUTRA_DETAIL =          		 	// 经卷详情
		"Prefab/Sutra/SutraDetail";
	public const string RES_SUTRA_UPGRADE_ICON_DETAIL =          		 	// 经卷强化item详情
		"Prefab/Sutra/SutraUpgradeIconDetailView";
	public const string RES_SUTRA_UPGRADE_ICON =          		 	// 经卷强化item
		"Prefab/Sutra/SutraUpgradeIcon";
	public const string RES_SUTRA_DETAIL_INFO =          		 	// 经卷详情-右侧基础属性
		"Prefab/Sutra/SutraDetailInfo";
	public const string RES_SUTRA_DETAIL_PACKAGE =          		 	// 经卷详情-背包
		"Prefab/Sutra/SutraDetail_Package";
	/// <summary>
	/// Stored in Prefab/Sutra next to the other sutra detail parts.
	/// </summary>
	public const string RES_SUTRA_DETAIL_LEVEL_START =          		 	// 经卷强化满级后的星星
		"Prefab/Sutra/SutraLevelStar";
	/// <summary>
	/// Card evolution tip, in Prefab/Card though listed with the sutra and prop details.
	/// </summary>
	public const string RES_EVOLVE_TIP_PREFAB = 				// 卡片收集提示
		"Prefab/Card/CardEvolutionTip";


	// 阵形
	public const string RES_BATTLE_ARRAY = 				// 阵型
		"Prefab/BattleArray/UIBattleArray";
	/// <summary>
	/// The card icon, root node and lower UI prefabs here all sit in Prefab/BattleArray with the
	/// UIBattleArray main prefab.
	/// </summary>
	public const string RES_BATTLE_ARRAY_CARD_ICON = 				// 阵型里卡牌小图标
		"Prefab/BattleArray/BattleArrayCardIcon";
	public const string RES_BATTLE_ARRAY_ROOT = 				// 阵型界面根节点
		"Prefab/BattleArray/UIBattleArrayRoot";
	public const string RES_BATTLE_ARRAY_DOWN = 				// 阵型界面下章ui
		"Prefab/BattleArray/UIBattleArrayDown";


	// UI Prefab-----------------------------------

	// Battle
	public const string RES_SUTRA_INTENSIFY = "Prefab/Sutra/UISutraIntensify";				//武学强化
	/// <summary>
	/// The UI block that starts here mixes folders (Task, Fusion, Sutra, Card, Pattem, Prop); each
	/// path names its own folder.
	/// </summary>
	public const string RES_UI_TASK = "Prefab/Task/UITask";													//关卡任务汇总
	public const string RES_UI_FUSION = "Prefab/Fusion/UIFusion";											//合成界面
	public const string RES_SUTRA_REFINE = "Prefab/Sutra/UISutraRefine";									//经卷出售回收界面
	public const string RES_CARD_EVOLVE = "Prefab/Card/UICardEvolve";										//卡片培养
	public const string RES_CARD_UPGRADE = "Prefab/Card/UICardLevelUp";										//卡片升级
	public const string RES_CARD_CONVERT = "Prefab/Card/UICardConvert";										//转换系统
	public const string RES_PATTEM = "Prefab/Pattem/UIPattem";												//图谱系统
	/// <summary>
	/// The PVP, PVPs and Snatch variants are three files in Prefab/Pattem; RES_PATTEM_SNATCH reuses
	/// the PVP comment but has its own path.
	/// </summary>
	public const string RES_PATTEM_PVP = "Prefab/Pattem/UIPattemPVP";										//PVP挑战图谱系统
	public const string RES_PATTEM_PVPS = "Prefab/Pattem/UIPattemPVPs";										//好友PVPs挑战图谱系统
	public const string RES_PATTEM_SNATCH = "Prefab/Pattem/UIPattemSnatch";									//PVP挑战图谱系统
	/// <summary>
	/// Same path text as RES_CARD_PATTEM_PREFAB; the two constants must be edited separately.
	/// </summary>
	public const string RES_PATTEM_CARD_SHOW = "Prefab/Pattem/PattemCardShow";								//图谱卡片展示
	/// <summary>
	/// Single select, multi select and the battle-power select view are three separate prefabs in
	/// Prefab/Card.
	/// </summary>
	public const string RES_CARD_SELECT = "Prefab/Card/UICardSelect";										//卡片选择
	public const string RES_CARD_MULTI_SELECT = "Prefab/Card/UICardMultiSelect";							//多张卡片选择
	public const string RES_CARD_SELECT_BATTLE = "Prefab/Card/UICardSelectBattle";							//卡片选择战斗力显示
	public const string RES_CARD_SALE = "Prefab/Card/UICardSale";											//再回收系统
	public const string RES_SUTRA_SELECT = "Prefab/Sutra/UISutraSelect";									//经卷选择
	/// <summary>
	/// Lives in Prefab/Sutra and lacks the UI prefix that the neighbouring window prefabs use.
	/// </summary>
	public const string RES_SUTRA_RECOVER_SELECT = "Prefab/Sutra/SutraSaleRecoverProp";						//经卷回收道具选择
	public const string RES_PROP_SELECT_POP_DETAIL = "Prefab/Prop/UIPropSelectPopDetail";					//道具弹框详情
	public const string RES_SUTRA_SALE = "Prefab/Sutra/UISutraSale";										//经卷回收
	public const string RES_PROP_SALE = "Prefab/Prop/UIPropSale";											//道具回收

	// Package
	public const string RES_PACKAGE_SUTRA_INFO = "Prefab/Package/PackageSutraBasicInfo";	//经卷背包-底部基础属性
	public const string RES_PACKAGE_CARD_INFO = "Prefab/Package/PackageCardBasicInfo";		//卡片背包-底部基础属性
	public const string RES_PACKAGE_EXPANSION_PREFAB = "Prefab/Package/ExpansionPackage";	//扩容预制体
	public const string RES_PACKAGE_SALE_PREFAB = "Prefab/Package/PackageSale";			//背包回收预制体
	/// <summary>
	/// Batch-use result entry, stored in Prefab/Package with the other package prefabs.
	/// </summary>
	public const string RES_PACKAGE_BATCH_PROPS_RES = "Prefab/Package/OpenBoxResItem";			//批量使用道具获得物品列表项

	// 掉落卡片动画
	public const string RES_DROP_CARD_ANIM_PREFAB = "Prefab/Battle/AE/DropCardAnim";		// 掉落卡片动画
	/// <summary>
	/// Paired with RES_DROP_CARD_ANIM_PREFAB; both are in Prefab/Battle/AE.
	/// </summary>
	public const string RES_DROP_CARD_ANIM2_PREFAB = "Prefab/Battle/AE/DropCardAnim2";		// 连续掉落卡片动画

	// 消费提示
	public const string RES_CONFIRM_WINDOW_PREFAB = "Prefab/Common/ConfirmWindow";			// 确认窗口
	/// <summary>
	/// Stored under Prefab/Common, while the other Midas prefabs, RES_MIDAS_SILVER and
	/// RES_MIDAS_STRIKE, are in Prefab/MidasTouch.
	/// </summary>
	public const string RES_MIDAS_TOUCH_PREFAB = "Prefab/Common/MidasTouch";			// 点石成金预制体
	public const string RES_CONFIRM_WINDOW_TWO_MSG_PREFAB = "Prefab/Common/ConfirmWindowTwoMsg";			// 确认窗口带有两行文字和一个倒计时文本控件的

	// 空格子
	public const string RES_EMPTY_GRID = "Prefab/Package/Z_EmptyGrid";
	/// <summary>
	/// Locked-cell counterpart of RES_EMPTY_GRID; both file names start with Z_.
	/// </summary>
	public const string RES_LOCK_GRID = "Prefab/Package/Z_LockedGrid";

	//丹药
	public const string RES_PILL_PREFAB = "Prefab/Pill/PillUIPrefab";
	/// <summary>
	/// The pill icon, detail, plus, item and attribute-label prefabs all share Prefab/Pill with
	/// RES_PILL_PREFAB.
	/// </summary>
	public const string RES_PILL_ICON_PREFAB = "Prefab/Pill/PillIcon";
	public const string RES_PILL_DETAIL_PREFAB = "Prefab/Pill/PillDetail";
	public const string RES_PILL_PLUS_PREFAB = "Prefab/Pill/PillPlusPrefab";
	public const string RES_PILL_ITEM_PREFAB = "Prefab/Pill/PillItem";
	public const string RES_PILL_ATTRIBUTE_PREFAB = "Prefab/Pill/PillAttrLabel";

	//TIPS
	public const string RES_COMMON_TPIS = "Prefab/Common/MsgTips";

	//石头
	public const string RES_STONE_CONFIRM_WINDOW_PREFAB = "Prefab/Duplicate/StoneConfirmWindow";

	//好友
	public const string RES_SEE_FRIEND_BATTLE_ARRAY_PREFAB = "Prefab/Friends/UIBattleArrayFriends";	//查看好友的战阵
	/// <summary>
	/// Same comment as the previous constant, but its path ends in Show, so it is a different
	/// prefab in Prefab/Friends.
	/// </summary>
	public const string RES_SEE_FRIEND_BATTLE_SHOW_ARRAY_PREFAB = "Prefab/Friends/UIBattleArrayFriendsShow";	//查看好友的战阵
	public const string RES_FRIENDS_INFOPF = "Prefab/Friends/FriendsInfoPF";						//好友框预制
	public const string RES_FRIENDS_OPERATOR = "Prefab/Friends/FriendOperator";

	public const string RES_FRIENDS_ACCEPTINFO = "Prefab/Friends/FriendsAcceptInfo";	//好友请求框预制
	public const string RES_FRIENDS_SEARCHINFO = "Prefab/Friends/FriendsSearchInfo";	//请求界面里的搜索对象

	//聊天
	public const string RES_CHAT_PREFAB = "Prefab/Chat/ChatUI";						//聊天ui页面
	public const string RES_CHAT_MYSAY = "Prefab/Chat/MySay";						//聊天我说的话
	public const string RES_CHAT_OTHERSAY = "Prefab/Chat/OtherSay";					//聊天别人说的话
	public const string RES_CHAT_FACE = "Prefab/Chat/Face";							//聊天表情
	public const string RES_CHAT_FACE_SELECT = "Prefab/Chat/FaceSelect";			//聊天表情选择

	//新手
	public const string RES_GUIDE_PREFAB = "Prefab/Guide/Guide";							//新手引导
	
	/// <summary>
	/// Ends with an underscore, so as written it is a prefix rather than a whole asset path; text
	/// must be appended before it names one frame.
	/// </summary>
	public const string RES_GUIDE_ANIM_PREFAB = "Prefab/Guide/GuideAnim_";					//新手引导动画帧，一半用于剧情魔童

	//剧情
	public const string RES_STORY_PREFAB = "Prefab/Story/Story";							//原剧情

	/// <summary>
	/// The activity constants below mostly point into Prefab/Activity, but the FuWen map, the
	/// mini-game node and the HuaRong map point into Prefab/Ban.
	/// </summary>
	public const string RES_ACTIVITY_ITEM_PREFAB = "Prefab/Activity/ActivityItem";			//活动点item-------------------旧夺宝
	public const string RES_ACTIVITY_PREFAB = "Prefab/Activity/ActivityGiveStoneView";		//旧夺宝主界面-------------------
	public const string RES_ACTIVITY_FIGHT_MAP_PREFAB = "Prefab/Activity/ActivityFightMapView";	//鏖战仙界主界面
	public const string RES_ACTIVITY_PENGLAI_XIANHUI_PREFAB = "Prefab/Activity/ActivityPengLaiMapView";	//蓬莱仙会主界面
	public const string RES_ACTIVITY_TIANDI_BAOKU_PREFAB = "Prefab/Activity/ActivityTianDiMapView";	//天地宝库界面
	public const string RES_ACTIVITY_BOG_PREFAB = "Prefab/Activity/ActivityBog";			//鏖战仙界目标达成界面
	public const string RES_ACTIVITY_RULE_PREFAB = "Prefab/Activity/ActivityRule";				//鏖战仙界规则界面
	public const string RES_ACTIVITY_MONEY_PREFAB = "Prefab/Activity/MoneyPanel";				//信息
	public const string RES_ACTIVITY_PVP_PANEL_PREFAB = "Prefab/Activity/ActivityPvpPanel";		//活动中pvp界面
	public const string RES_ACTIVITY_BUY_NUM_PREFAB = "Prefab/Activity/ExploreNumZero";			//购买鏖战仙界次数界面
	public const string RES_ACTIVITY_FIGHT_NODE_PREFAB = "Prefab/Activity/ActivityFightNode";		//鏖战仙界节点层
	public const string RES_ACTIVITY_PENGLAI_NODE_PREFAB = "Prefab/Activity/ActivityPengLaiNode";	//蓬莱仙会节点层
	public const string RES_ACTIVITY_TIANDI_NODE_PREFAB = "Prefab/Activity/ActivityTianDiNode";	//天地宝库节点层
	public const string RES_ACTIVITY_FUWEN_MAP_PREFAB = "Prefab/Ban/ActivityFuWenMapView";		//福文闯关主界面
	public const string RES_ACTIVITY_MINI_GAME_NODE_PREFAB = "Prefab/Ban/ActivityMiniGameNode";	//小游戏节点层
	public const string RES_ACTIVITY_HUARONG_MAP_PREFAB = "Prefab/Ban/ActivityHuaRongMapView";		//华容道关卡
	public const string RES_ACTIVITY_NINE_TOWER_PREFAB = "Prefab/Activity/NineTowerView";						//九重天阙
	/// <summary>
	/// Same path as RES_ACTIVITY_MINI_GAME_NODE_PREFAB above, so both constants name
	/// ActivityMiniGameNode, and each must be edited on its own.
	/// </summary>
	public const string RES_ACTIVITY_HUARONG_NODE_PREFAB = "Prefab/Ban/ActivityMiniGameNode";				//小游戏节点层


	public const string RES_READY_FIGHT_PREFAB = "Prefab/Duplicate/SingleDuplicateStart";		//战前布阵
	public const string RES_DUPLICATE_ITEM_PREFAB = "Prefab/Duplicate/DuplicateItem";			//副本item
	public const string RES_DUPLICATE_ELITE_PREFAB = "Prefab/Duplicate/DuplicateEliteItem";		//精英副本item
	public const string RES_DUPLICATE_ELITE_REST_PREFAB = "Prefab/Duplicate/EliteReset";		//精英副本重置界面
	public const string RES_DUPLICATE_BOSS_FLAG_PREFAB = "Prefab/Duplicate/BossFlag";			//副本BOSS图标

	/// <summary>
	/// Sits one folder deeper than the other duplicate prefabs, in Prefab/Duplicate/Dupmap.
	/// </summary>
	public const string RES_DUPLICATE_PREFAB = "Prefab/Duplicate/Dupmap/Dup";					//全新副本
	/// <summary>
	/// This and the next two effect prefabs share Prefab/Duplicate/Effect.
	/// </summary>
	public const string RES_NODEMAP_START_LV_PREFAB = "Prefab/Duplicate/Effect/StarLV";			//关卡完成后评判等级动画
	public const string RES_NODEMAP_GIFT_SHOW_BOX_PREFAB = "Prefab/Duplicate/Effect/GiftShowBox";	//通关后隐藏礼包图
	public const string RES_NODEMAP_MAP_PROGRESS_PREFAB = "Prefab/Duplicate/Effect/MapProgress";	//完成度

	/// <summary>
	/// The sweep count view, sweep view and sweep result entry are three prefabs in
	/// Prefab/Duplicate.
	/// </summary>
	public const string RES_DUP_SWEEP_NUM_PREFAB = "Prefab/Duplicate/SweepNumView";				//扫荡次数
	public const string RES_DUP_SWEEP_PREFAB = "Prefab/Duplicate/SweepView";					//扫荡
	public const string RES_DUP_SWEEP_ITEM_PREFAB = "Prefab/Duplicate/SweepResItem";			//扫荡结果列表

	public const string RES_BAN_SYS_PREFAB = "Prefab/Ban/BanSystemPrefab";						// 小游戏系统界面

	/// <summary>
	/// HuaRongDao, OneStroke, RecoveryBan and GameTips all sit in Prefab/Ban with the mini-game
	/// system prefab.
	/// </summary>
	public const string RES_SMALL_GAME_HUA_RONG_DAO = "Prefab/Ban/HuaRongDao";						// 华容道
	public const string RES_SMALL_GAME_ONE_STROKE = "Prefab/Ban/OneStroke";							// 一笔画
	public const string RES_SMALL_GAME_RECOVERY_BAN = "Prefab/Ban/RecoveryBan";						// 下载模块
	public const string RES_SMALL_GAME_TIPS = "Prefab/Ban/GameTips";                       		    // 新手TIPS
	/// <summary>
	/// The nine-tower ranking view and its entry point into Prefab/Activity, although they are
	/// listed among the Ban prefabs.
	/// </summary>
	public const string RES_ACTIVITY_NINE_DPS_VIEW = "Prefab/Activity/NineTowerDPSShow";						//九重天阙排行
	public const string RES_ACTIVITY_NINE_DPS_ITEM = "Prefab/Activity/NineTowerDPSListItem";					//九重天阙排行Item

	public const string RES_SMALL_GAME_NOT_START_SETTLE = "Prefab/Ban/NoStarSettlement";            // 小游戏失败结算
	public const string RES_SMALL_GAME_START_SETTLE = "Prefab/Ban/StarSettlement";            // 小游戏成功结算

	/// <summary>
	/// Third settlement prefab in Prefab/Ban, besides NoStarSettlement and StarSettlement; its
	/// comment matches the no-star one, but its path is FailedView.
	/// </summary>
	public const string RES_SMALL_GAME_FAIL = "Prefab/Ban/FailedView";            // 小游戏失败结算

	public const string RES_MESSAGE_ITEM_PREFAB = "Prefab/Message/UIMessagePackage";			// 消息背包
	public const string RES_MESSAGE_ITEM ="Prefab/Message/MessageItem";							//消息背包列表项
	public const string RES_MESSAGE_DETIAL="Prefab/Message/MessageDetail";						//消息背包详情
	/// <summary>
	/// Same comment as RES_MESSAGE_DETIAL; only the path MessageDetailnogift sets it apart.
	/// </summary>
	public const string RES_MESSAGE_DETIAL_NOGIFT="Prefab/Message/MessageDetailnogift";						//消息背包详情

	public const string RES_SUTRA_MESSAGE_ICON_PREFAB = "Prefab/Sutra/SutraMessageIcon";	//经卷消息图标

	/// <summary>
	/// Ends in AE_B_, a prefix that needs a suffix before it names one buff animation.
	/// </summary>
	public const string RES_BUFF_ANIM_PREFAB = "Prefab/Battle/Buff/AE_B_";						//buff动画

	/// <summary>
	/// Stored two folders deep, in Prefab/Battle/BuffIcon, apart from the buff animation prefix
	/// folder.
	/// </summary>
	public const string RES_BUFF_ICON_PREFAB = "Prefab/Battle/BuffIcon/BuffIcon";				// buff dot图标

	// 设置
	public const string RES_INPUT_NAME_PREFAB = "Prefab/Login/InputPlayerName";					// 修改名字界面

	//充值
	public const string RES_RECHARGE_STONE_PREFAB = "Prefab/Recharge/RechargeStone";			//充值灵石
	/// <summary>
	/// The recharge prefabs for each currency or item are separate files in Prefab/Recharge;
	/// RES_RECHARGE_PREFAB at the end has no comment.
	/// </summary>
	public const string RES_RECHARGE_SILVER_PREFAB = "Prefab/Recharge/RechargeSilver";			//充值银两
	public const string RES_RECHARGE_SHENSHI_PREFAB = "Prefab/Recharge/RechargeShenShi";			//充值神识
	public const string RES_RECHARGE_SOULFORCE_PREFAB = "Prefab/Recharge/RechargeSoulForce";			//充值魂力
	public const string RES_RECHARGE_PROTECT_TIME_PREFAB = "Prefab/Recharge/RechargeProtectTime";			//充值保护时间
	public const string RES_RECHARGE_PREFAB = "Prefab/Recharge/RechangePrefab";
	
	//属性提升
	public const string RES_ATTRIBUTE_ADD_PREFAB = "Prefab/BattleArray/AttributeAdd"; //属性提升提示界面
	/// <summary>
	/// The attribute and fight-power rise and fall prompts are four prefabs in Prefab/BattleArray.
	/// </summary>
	public const string RES_ATTRIBUTE_REDUCE_PREFAB = "Prefab/BattleArray/AttributeReduce"; //属性下降提示界面
	public const string RES_FIGHT_POWER_ADD_PREFAB = "Prefab/BattleArray/FightPowerAdd"; //战斗力提升提示界面
	public const string RES_FIGHT_POWER_REDUCE_PREFAB = "Prefab/BattleArray/FightPowerReduce";  //战斗力下降提示界面

	/// <summary>
	/// Has no comment; the name and path are the only hints, and the path is in Prefab/MidasTouch.
	/// </summary>
	public const string RES_MIDAS_SILVER="Prefab/MidasTouch/MidasSilver";
	public const string RES_MIDAS_STRIKE="Prefab/MidasTouch/MidasStrike";

	//排行榜
	public const string RES_RANK_LIST_ITEM = "Prefab/RankingList/RankingListItem";			// 排行榜item预制体
	/// <summary>
	/// Every ranking constant in this block points into Prefab/RankingList.
	/// </summary>
	public const string RES_RANK_LIST_PATTEM = "Prefab/RankingList/ChallengePattemShow";		// 图谱预制体
	public const string RES_CHALLENGE_LIST_ITEM = "Prefab/RankingList/ChallengeListItem";			// 可挑战对象预制体
	public const string RES_RANK_LIST_EXCHANGE_ITEM = "Prefab/RankingList/ExchangeListItem";		// 兑换奖励item预制体
	public const string RES_RANK_LIST	= "Prefab/RankingList/PVPRankingList";				// 排行榜界面
	public const string RES_RANK_REFRESH = "Prefab/RankingList/refreshPrefab";				// 刷新对象界面
	public const string RES_RANK_EXCHANGE = "Prefab/RankingList/ExchangeRefresh";				// 奖励兑换界面
	public const string RES_RANK_FIGHTREPORT_SHOW = "Prefab/RankingList/FightReportShow";				// 战报显示界面
	public const string RES_RANK_FIGHTREPORT_ITEM = "Prefab/RankingList/FightReportItem";				// 战报item
	public const string RES_RANK_PVP_TASK_VIEW = "Prefab/RankingList/PVPTaskView";				// PVP任务界面
	public const string RES_RANK_PVP_TASK_ITEM = "Prefab/RankingList/PVPTaskViewItem";				// PVPTaskitem

	//战斗布阵加的technique tips
	public const string SKILL_TIPS_PREFAB  = "Prefab/BattleArray/Skill/SpecialSkillTips";                  // 战阵绝技技能tips预制体
	/// <summary>
	/// Uses the SKILL_ prefix instead of RES_, like SKILL_TIPS_PREFAB; both are in
	/// Prefab/BattleArray/Skill.
	/// </summary>
	public const string SKILL_BUY_PROP_PREFAB  = "Prefab/BattleArray/Skill/BuyProp";                  	// 购买道具预制体


	// 战力
	public const string RES_FIGHTING_CAPACITY_TIPS = "Prefab/FightingCapacity/FightingCapacityTips";				// 战力tips
	/// <summary>
	/// The rank and challenge-rank views and their entries all sit in Prefab/FightingCapacity.
	/// </summary>
	public const string RES_FIGHTING_RANK = "Prefab/FightingCapacity/FightingRank";								// 战力排行
	public const string RES_FIGHTING_RANK_ITEM = "Prefab/FightingCapacity/FightingRankItem";						// 战力排行item
	public const string RES_FIGHTING_CHALLENGE_RANK_VIEW = "Prefab/FightingCapacity/FightingChallengeRank";			// 挑战排行
	public const string RES_FIGHTING_CHALLENGE_RANK_ITEM = "Prefab/FightingCapacity/FightingChallengeRankItem";		// 挑战排行item

	// 活动
	public const string RES_SPLENDID_ACTIVITY = "Prefab/SplendidActivity/UISplendidActivity";			//精彩活动界面
	/// <summary>
	/// Entry prefabs in this block have paths ending in Item, while the ..._UI constants name whole
	/// views; all of them are in Prefab/SplendidActivity.
	/// </summary>
	public const string RES_SPLENDID_LEVELGIFT = "Prefab/SplendidActivity/LevelGiftItem";				//冲级礼包数据项
	public const string RES_SPLENDID_MONTHCARD = "Prefab/SplendidActivity/MonthCardItem";				//月卡数据项
	public const string RES_SPLENDID_OPENSERVER = "Prefab/SplendidActivity/OpenServerItem";				//开服7天数据项
	public const string RES_SPLENDID_TREASUREVASE = "Prefab/SplendidActivity/TreasureVaseItem";			//聚宝盆界面数据项
	public const string RES_SPLENDID_AWARD_ITEM = "Prefab/SplendidActivity/SplendidAwardItem";			//试练奖励项
	public const string RES_SPLENDID_BOARD_ITEM = "Prefab/SplendidActivity/SplendidBoardItem";			//活动公告项
	public const string RES_SPLENDID_STONE_ITEM = "Prefab/SplendidActivity/SplendidStoneItem";			//灵石兑换项
	public const string RES_SPLENDID_BOARD_UI = "Prefab/SplendidActivity/SplendidBoard";				//公告
	public const string RES_SPLENDID_MONTHCARD_UI = "Prefab/SplendidActivity/MonthCard";				//月卡
	public const string RES_SPLENDID_OPENSERVER_UI = "Prefab/SplendidActivity/OpenServer";				//开服活动
	public const string RES_SPLENDID_FIRSTCHARGE_UI = "Prefab/SplendidActivity/FirstRecharge";			//首冲礼包
	public const string RES_SPLENDID_LEVEL_UI = "Prefab/SplendidActivity/LevelGift";					//等级礼包
	public const string RES_SPLENDID_TREASUREVASE_UI = "Prefab/SplendidActivity/TreasureVase";			//聚宝盆
	public const string RES_SPLENDID_BENEFIT_UI = "Prefab/SplendidActivity/ChargeConsumeBenefit";		//福利界面
	public const string RES_SPLENDID_TEN_GET_CARD_UI = "Prefab/SplendidActivity/TenGetCardView";		//十次抽卡界面
	public const string RES_SPLENDID_DAY_RECHARGE_UI = "Prefab/SplendidActivity/DayRechargeView";		//每日充值界面
	public const string RES_SPLENDID_LUCKWHEEL_UI = "Prefab/SplendidActivity/LuckyDraw";		//幸运转盘界面
	public const string RES_SPLENDID_ITEM = "Prefab/SplendidActivity/SpecialActivityItem";				//精彩活动包

	/// <summary>
	/// The dragon view, item and rule prefabs share Prefab/SplendidActivity with the other activity
	/// views.
	/// </summary>
	public const string RES_FIND_DRAGON_VIEW = "Prefab/SplendidActivity/FindDragon";					//找寻神龙界面
	public const string RES_FIND_DRAGON_ICON = "Prefab/SplendidActivity/FindDragonItem";				//找寻神龙Item
	public const string RES_FIND_DRAGON_RULE = "Prefab/SplendidActivity/DragonRule";					//找寻神龙规则

	// 帮派
	public const string RES_FACTION_LINGYUNGE = "Prefab/Faction/LingYunGe";									//灵云阁
	/// <summary>
	/// The three pavilion prefabs and ZhuDian, which has no comment, sit directly in
	/// Prefab/Faction.
	/// </summary>
	public const string RES_FACTION_YUJIANGE = "Prefab/Faction/YuJianGe";									//御剑阁
	public const string RES_FACTION_CANGBAOGE = "Prefab/Faction/CangBaoGe";									//藏宝阁
	public const string RES_FACTION_ZHUDIAN = "Prefab/Faction/ZhuDian";
	public const string RES_FACTION_FACTIONLIST = "Prefab/Faction/FactionListHome";						//帮派主界面
	public const string RES_FACTION_ALTERNOTICE = "Prefab/Faction/AlterNotice";							//修改公告界面
	public const string RES_FACTION_DISMISS = "Prefab/Faction/DismissFaction";								//解散帮派界面
	public const string RES_FACTION_APPLY = "Prefab/Faction/ApplyJoinFaction";								//发起帮派申请界面
	public const string RES_FACTION_CREATE = "Prefab/Faction/FactionCreate";								//帮派创建界面
	public const string RES_FACTION_INVITE = "Prefab/Faction/FactionInviteList";							//邀请列表界面
	public const string RES_FACTION_LIST = "Prefab/Faction/FactionListItem";								//木有进帮派的跳到帮派列表item

	/// <summary>
	/// Faction dungeon prefabs sit one level deeper, in Prefab/Faction/FactionDuplicate, down to
	/// RES_FACTION_FUBEN_MAP_NODE.
	/// </summary>
	public const string RES_FACTION_FUBEN_ITEM = "Prefab/Faction/FactionDuplicate/FactionDuplicateItem"; 	//帮派副本item
	public const string RES_FACTION_FUBEN_MAP = "Prefab/Faction/FactionDuplicate/FactionMapView"; 			//帮派副本地图界面
	public const string RES_FACTION_FUBEN_GUWU_ITEM = "Prefab/Faction/FactionDuplicate/GuWuListItem"; 		//帮派副本灌注item
	public const string RES_FACTION_FUBEN_GUWU = "Prefab/Faction/FactionDuplicate/FactionGuWu"; 			//帮派副本灌注界面
	public const string RES_FACTION_FUBEN_PASS_LIST = "Prefab/Faction/FactionDuplicate/PassList"; 			//帮派副本通关表
	public const string RES_FACTION_FUBEN_PASS_LIST_ITEM = "Prefab/Faction/FactionDuplicate/PassListItem"; //帮派副本通关表item
	public const string RES_FACTION_FUBEN_DPS_INFO = "Prefab/Faction/FactionDuplicate/DPSShow"; 			//帮派副本showDPS界面
	public const string RES_FACTION_FUBEN_DPS_ITEM = "Prefab/Faction/FactionDuplicate/DPSListItem"; 		//帮派副本DPSitem

	public const string RES_FACTION_FUBEN_MAP_NODE = "Prefab/Faction/FactionDuplicate/FactionFightNode"; 		//帮派副本节点

	/// <summary>
	/// The three animation prefabs named by the YUJIANGE constants sit directly in Prefab/Faction.
	/// </summary>
	public const string RES_YUJIANGE_COMMONANIM = "Prefab/Faction/CommonAnimation"; 						//帮派-御剑-领取通用道具
	public const string RES_YUJIANGE_GODANIM = "Prefab/Faction/GodAnimation"; 								//帮派-御剑-领取重要道具
	public const string RES_YUJIANGE_SPIRITANIM = "Prefab/Faction/SpiritAnimation"; 						//帮派-御剑-排行榜动画

	/// <summary>
	/// The CANGBAOGE and LINGYUNGE constants leave FACTION out of their names but still point into
	/// Prefab/Faction.
	/// </summary>
	public const string RES_CANGBAOGE_BLACKMARKET = "Prefab/Faction/FactionBlackMarketList"; 				//帮派-藏宝-黑市
	public const string RES_CANGBAOGE_ENSHRINEMENT = "Prefab/Faction/FactionEnshrinementList"; 				//帮派-藏宝-供奉
	public const string RES_CANGBAOGE_REFRESH = "Prefab/Faction/EnshrinementRefreshCount"; 					//帮派-藏宝-供奉刷新

	public const string RES_LINGYUNGE_MEMBER = "Prefab/Faction/FactionMemberList";							//帮派-灵云-成员列表
	public const string RES_LINGYUNGE_CHECK = "Prefab/Faction/FactionCheckList";							//帮派-灵云-审核列表
	public const string RES_LINGYUNGE_AGREEJOIN = "Prefab/Faction/AgreeJoinFaction";						//帮派-灵云-同意请求
	/// <summary>
	/// Member management uses eight views, one per pairing of acting role and target (another
	/// member or self), so pick the constant by both roles.
	/// </summary>
	public const string RES_LINGYUNGE_APPROTHER = "Prefab/Faction/ApprenticeManage";						//帮派-灵云-除副帮主外弟子方管理弟子
	public const string RES_LINGYUNGE_APPRSELF = "Prefab/Faction/ApprenticeSelf";							//帮派-灵云-弟子修改自己
	public const string RES_LINGYUNGE_PRESAPPR = "Prefab/Faction/PresidentManage";							//帮派-灵云-帮主管理弟子
	public const string RES_LINGYUNGE_PRESVICE = "Prefab/Faction/PresidentManageVice";						//帮派-灵云-帮主管理副帮主
	public const string RES_LINGYUNGE_PRESSELF = "Prefab/Faction/PresidentSelf";							//帮派-灵云-帮主修改自己
	public const string RES_LINGYUNGE_VICEAPPR= "Prefab/Faction/VicePresidentManage";						//帮派-灵云-副帮主管理弟子
	public const string RES_LINGYUNGE_VICEPRES = "Prefab/Faction/VicePresidentManagePresident"; 			//帮派-灵云-副帮主管理帮主
	public const string RES_LINGYUNGE_VICESELF = "Prefab/Faction/VicePresidentSelf";						//帮派-灵云-副帮主修改自己

	/// <summary>
	/// Flying-text prefab, also in Prefab/Faction.
	/// </summary>
	public const string RES_FLUTTER_INFO = "Prefab/Faction/FlutterInfo";						//帮派肆文字飞行

	/// <summary>
	/// Uses the FACTION_ prefix without RES_; both impeachment prefabs are in Prefab/Faction.
	/// </summary>
	public const string FACTION_TANHE_VIEW = "Prefab/Faction/TanHeView";											//弹劾副本
	public const string FACTION_TANHE_CONDITION = "Prefab/Faction/TanHeSuccessCondition";							//弹劾成功条件

	// 礼包
	public const string RES_SIGN_CALENDAR = "Prefab/Gift/CalendarPrefab";							// 签到日历
	/// <summary>
	/// The sign-in prefabs are in Prefab/Gift, the same folder as RES_BOX_AWARD_PREFAB in the seal
	/// block.
	/// </summary>
	public const string RES_SIGN_GIFTBOX = "Prefab/Gift/GiftBoxAward";								// 签到礼盒奖励
	public const string RES_SIGN_GIFT_ITEM = "Prefab/Gift/SignGiftItem";							// 签到-每月一礼1

	//图鉴
	public const string RES_ILLUSTRATION_INFO = "Prefab/Illstration/IllustrationInfo";			//图鉴内容
	/// <summary>
	/// Shares its comment with RES_ILLUSTRATION_INFO but names IllustrationDragContents, a separate
	/// file.
	/// </summary>
	public const string RES_ILLUSTRATION_DRAG = "Prefab/Illstration/IllustrationDragContents";	//图鉴内容

	//设置
	public const string RES_SET_ALTERNAME="Prefab/Setting/SettingAccountAlterName";		// 修改名字预制体
	/// <summary>
	/// The settings prefabs are in Prefab/Setting, while RES_INPUT_NAME_PREFAB in the earlier
	/// settings block points into Prefab/Login.
	/// </summary>
	public const string RES_SET_PUSH="Prefab/Setting/SettingNotice";					// 推送预制体
	public const string RES_SET_BILLBOARD="Prefab/Setting/SettingMenuBillboard";		// 查看公告预制体
	public const string RES_SET_STRATEGY="Prefab/Setting/SettingMenuStrategy";			// 新手指引预制体
	public const string RES_SET_GIFT="Prefab/Setting/SettingMenuGift";					// 礼品码输入预制体
	public const string RES_SET_LOGIN="Prefab/Setting/SettingMenuToLogin";				// 账号切换预制体
	public const string RES_SET_BUG="Prefab/Setting/SettingServiceFeedback";			// 服务与反馈预制体

	//每日任务
	public const string RES_TASK_TASKWARD = "Prefab/Task/TaskBoxAward";									//领取奖励界面
	/// <summary>
	/// The daily and achievement task lists share Prefab/Task with RES_UI_TASK and
	/// RES_TASK_TASKWARD.
	/// </summary>
	public const string RES_TASK_EVERYDAY = "Prefab/Task/TaskEverydayList";									//每日任务界面
	public const string RES_TASK_ACHIEVEMENT = "Prefab/Task/TaskAchievementList";								//成就任务界面

	//封印
	public const string RES_UI_SYNTHESIZE = "Prefab/Synthesize/UISynthesize";	//合成界面
	/// <summary>
	/// The seal-package selector is in Prefab/Synthesize, while the block's RES_BOX_AWARD_PREFAB
	/// points into Prefab/Gift.
	/// </summary>
	public const string RES_PACKAGE_SELECT = "Prefab/Synthesize/UIPackageSelect";	//封印界面背包
	public const string RES_BOX_AWARD_PREFAB = "Prefab/Gift/BoxAward";                                   //礼包通用

	//通天塔
	public const string RES_TOWER_FLOOR_ICON = "Prefab/Tower/FloorIconView";								//层级闯关icon
	public const string RES_TOWER_RANK = "Prefab/Tower/TowerRank";											//通天塔排行
	public const string RES_TOWER_RANK_ITEM = "Prefab/Tower/TowerRankItem";									//排行榜项
	public const string RES_TOWER_AWARD_PREVIEW = "Prefab/Tower/AwardPreview";								//奖励预览
	/// <summary>
	/// Kept in Prefab/Tower although its comment describes a general buy-or-use view.
	/// </summary>
	public const string RES_SELECT_NUM_PREFAB = "Prefab/Tower/SelectNumView";		//购买或使用物品界面

	//灵技
	public const string RES_SPRITE_SKILL_UI = "Prefab/SpriteSkill/UISpriteSkill";							//灵技界面
	/// <summary>
	/// The sprite-skill prefabs are in Prefab/SpriteSkill; the selection constant points to
	/// ChangeBattleArrayView there.
	/// </summary>
	public const string RES_SPRITE_SKILL_RULE = "Prefab/SpriteSkill/SpriteSkillRule";						//灵技规则
	public const string RES_SPRITE_SKILL_ITEM = "Prefab/SpriteSkill/SpriteSkillItem";						//灵技格子
	public const string RES_SPRITE_SKILL_UPGRADE = "Prefab/SpriteSkill/UpgradeSpriteSkill";					//灵技升级
	public const string RES_SPRITE_SKILL_ICON = "Prefab/SpriteSkill/SpriteSkillIcon";						//灵技图标
	public const string RES_SPRITE_SKILL_SELECT = "Prefab/SpriteSkill/ChangeBattleArrayView";				//选择灵技界面
	public const string RES_SPRITE_SKILL_DETAIL = "Prefab/SpriteSkill/SpriteSkillDetail";					//详情界面
	public const string RES_SPRITE_SKILL_DISPLAY = "Prefab/SpriteSkill/SpriteSkillPart";					//详情展示小部分
	public const string RES_SPRITE_SKILL_RECOMMEND = "Prefab/SpriteSkill/SpriteSkillRecommondView";		//推荐的灵技界面
	public const string RES_SPRITE_SKILL_RECOMMEND_ITEM = "Prefab/SpriteSkill/SpriteSkillRecommendItem";	//推荐的灵技项
	/// <summary>
	/// This and the next two constants are bare sprite names with no folder segment, unlike the
	/// Prefab/ paths above.
	/// </summary>
	public const string RES_SPRITE_SKILL_UPGRADE_PIC = "UI_Lingji04_D";	//灵技升级标志
	public const string RES_SPRITE_SKILL_ACTIVE_PIC = "UI_Lingji05_D";	//灵技激活标志
	public const string RES_SPRITE_SKILL_MAXLEVEL_PIC = "UI_Lingji23_D";	//灵技满级标志


	//精彩活动
	public const string SPLENDID_FRISTCHARGE_BTN="Art/SplendidActivity/UI_Jingcaihuodong01_Bth";			//首充礼包按钮
	/// <summary>
	/// Button art paths start with Art rather than Prefab. The number inside each name does not
	/// follow the order of the constants; for example, 19 comes after 21.
	/// </summary>
	public const string SPLENDID_OPENSERVER_BTN="Art/SplendidActivity/UI_Jingcaihuodong02_Bth";				//开服礼包按钮
	public const string SPLENDID_LEVEL_BTN="Art/SplendidActivity/UI_Jingcaihuodong03_Bth";					//等级礼包按钮
	public const string SPLENDID_MONTHCARD_BTN="Art/SplendidActivity/UI_Jingcaihuodong04_Bth";				//月卡按钮
	public const string SPLENDID_TREASUREVASE_BTN="Art/SplendidActivity/UI_Jingcaihuodong05_Bth";			//聚宝盆按钮
	public const string SPLENDID_BOARD_BTN="Art/SplendidActivity/UI_Jingcaihuodong12_Bth";			//活动公告按钮
	public const string SPLENDID_CHARGEBENEFIT_BTN="Art/SplendidActivity/UI_Jingcaihuodong13_Bth";			//充值返利按钮
	public const string SPLENDID_CONSUMEBENEFIT_BTN="Art/SplendidActivity/UI_Jingcaihuodong14_Bth";			//消费返利按钮
	public const string SPLENDID_LUCKWHEEL_BTN="Art/SplendidActivity/UI_Jingcaihuodong15_Bth";			//幸运转盘按钮
	public const string SPLENDID_TEN_GET_CARD_BTN="Art/SplendidActivity/UI_Jingcaihuodong18_Bth";					//十次抽卡按钮
	public const string SPLENDID_DAY_RECHARGE_BTN="Art/SplendidActivity/UI_Jingcaihuodong20_Bth";					//每日充值按钮
	public const string SPLENDID_XIAN_YU_EXCHANGE_BTN="Art/SplendidActivity/UI_Jingcaihuodong21_Bth";					//仙玉兑换按钮
	public const string SPLENDID_FIND_DRAGON_BTN="Art/SplendidActivity/UI_Jingcaihuodong19_Bth";					//找寻神龙
	/// <summary>
	/// Bare names again, with no folder part.
	/// </summary>
	public const string RES_OTHER_SALE_BTN="UI_Ronghe01_Bth";			// 其他回收
	public const string RES_CARD_SALE_BTN="UI_Ronghe02_Bth";			// 卡片回收

	//战阵界面图片
	public const string RES_BATTLEARRAY_MAIN_TAG ="UI_Beibao19_D";		// 主阵标签
	/// <summary>
	/// The battle array tags are bare sprite names: three come from the Beibao series, and the
	/// aid-open tag comes from Zhenrong.
	/// </summary>
	public const string RES_BATTLEARRAY_AID_TAG = "UI_Beibao30_D";		// 辅阵标签
	public const string RES_BATTLEARRAY_AID_OPEN = "UI_Zhenrong12_Bth";	// 辅阵开放标签
	public const string RES_BATTLEARRAY_AID_LOCK = "UI_Beibao10_D";		// 辅阵锁住标签


	// 服务器列表
	public const string RES_SERVER_ITEM_PREFAB = "Prefab/Login/LoginServer";
	/// <summary>
	/// The server entry and server list prefabs are in Prefab/Login, while the hot and new icons
	/// below are bare sprite names.
	/// </summary>
	public const string RES_SERVER_LIST_PREFAB = "Prefab/Login/ServerListPrefab";
	public const string RES_SERVER_HOT_ICON = "UI_Denglu04_D";
	public const string RES_SERVER_NEW_ICON = "UI_Denglu05_D";

	/// <summary>
	/// Static rather than const, because C# allows no const arrays. It holds eight brace-wrapped
	/// tokens, indexed in the order written. The array object is shared, so a change to an entry is
	/// seen by every reader.
	/// </summary>
	public static string[] RES_ALL_FACES = new string[] {"{buxiea}","{hendyi}","{dfbbai}","{ganmao}","{koubzi}","{niuniu}","{tiaoql}","{yaobai}"};
}
