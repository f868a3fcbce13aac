/// <summary>
/// Keeps "something new" flags for home screen entries, keyed by the int constants in MsgType. Most
/// keys map to a bool field here. A few keys instead read and write integer statuses on
/// PlayerDataManager, where nonzero means set. Some parent keys are read-only ORs of their child
/// flags. Writers such as MessageDataManager go through SetHasNewMsgFlag and readers call
/// GetHasNewMsgFlag, both on the one instance returned by GetInstance.
/// </summary>
public class HomeTipsManager
{
    /// <summary>
    /// Shared instance, created by the first GetInstance call. The public constructor can still
    /// make separate instances whose flags callers of GetInstance never see.
    /// </summary>
    public static HomeTipsManager instance;

    public bool isFriendMsg;// 好友消息
    public bool isActivityMsg;// 活动消息
    public bool isFightReportMsg;// 战报消息
    public bool isFriendCanReceive;// 好友可领取
    public bool isFusion;// 碎片融合

    public bool isFreeCard;// 免费抽卡

    public bool isBuyVipGift; // 购买礼包
    public bool isEmptySutraSlot;// 经文槽位有空位
    public bool isCanUseProp;//(个人中心道具可以使用)
    public bool istarGiftStatus; // 首冲

    /// <summary>
    /// The card, sutra and prop package flags are each set under their own sub-key.
    /// GetHasNewMsgFlag ORs all three into the PACKAGE_TYPE result, together with isCanUseProp.
    /// </summary>
    public bool isCardPackge;

    public bool isSutraPackge;

    public bool isPropPackge;

    public bool isMessage;

    public bool isSpriteSkill;//头像技能开启

    public bool isSnatchFusion;//头像融合

    public bool factionTips;

    /// <summary>
    /// Each member equals a MsgType value, so casting a member to int gives a key that
    /// GetHasNewMsgFlag and SetHasNewMsgFlag accept.
    /// </summary>
    public enum HotTipsEnum
    {
        FriendsTips = MsgType.FRIEND_TYPE,
        FightTips = MsgType.FIGHTREPORT_TYPE,
        SignUpTips = MsgType.SIGN_TYPE,
        FactionTips = MsgType.FACTION_TIPS,
    }

    /// <summary>
    /// Also keyed by MsgType. VS_REPORT and HotTipsEnum.FightTips share the value FIGHTREPORT_TYPE,
    /// so casting either one reads the same fight report flag.
    /// </summary>
    public enum TipsType
    {
        MANAGER_XIAN_MEI = MsgType.ACTIVITY_TYPE,
        VS_REPORT = MsgType.FIGHTREPORT_TYPE,
        FREE_CARD = MsgType.GET_CARD_TYPE,
    }
    public HomeTipsManager()
    {
    }

    public static HomeTipsManager GetInstance()
    {
        if (instance == null)
        {
            instance = new HomeTipsManager();
        }
        return instance;
    }

    /// <summary>
    /// Returns whether the entry for type has something new; unknown types fall to default and
    /// return false. Parent keys OR their sources. For example, with isFreeCard false and
    /// vipGiftStatus 2, MARKET_TYPE gives false || 2 != 0, which is true.
    /// </summary>
    public bool GetHasNewMsgFlag(int type)
    {
        bool hasNewMsg = false;
        switch (type)
        {
            case MsgType.FRIEND_TYPE:
                hasNewMsg = isFriendMsg;
                break;
            case MsgType.ACTIVITY_TYPE:
                hasNewMsg = isActivityMsg;
                break;
            case MsgType.FIGHTREPORT_TYPE:
                hasNewMsg = isFightReportMsg;
                break;
            case MsgType.FRIEND_RECEIVE_TYPE:
                hasNewMsg = isFriendCanReceive;
                break;
            case MsgType.FUSION_TYPE:
                hasNewMsg = isFusion;
                break;
            case MsgType.BUB_VIP_GIFT_TYPE:
                hasNewMsg = PlayerDataManager.GetInstance().vipGiftStatus != 0;
                break;
            case MsgType.GET_CARD_TYPE:
                hasNewMsg = isFreeCard;
                break;
            case MsgType.MARKET_TYPE:
                hasNewMsg = isFreeCard || PlayerDataManager.GetInstance().vipGiftStatus != 0;
                break;
            case MsgType.SPLENDID_TYPE:
                hasNewMsg = PlayerDataManager.GetInstance().GetSplendidStatus();
                break;
            case MsgType.BATTLEARRY_TYPE:
                hasNewMsg = isEmptySutraSlot;
                break;
            case MsgType.PACKAGE_TYPE:
                // Because of this OR, clearing PACKAGE_TYPE through SetHasNewMsgFlag still reads
                // true while isCardPackge, isSutraPackge or isPropPackge is true.
                hasNewMsg = isCanUseProp || isCardPackge || isSutraPackge || isPropPackge ;
                break;
            case MsgType.PACKAGE_TYPE_CARD:
                hasNewMsg = isCardPackge;
                break;
            case MsgType.PACKAGE_TYPE_SUTRA:
                hasNewMsg = isSutraPackge;
                break;
            case MsgType.PACKAGE_TYPE_PROP:
                hasNewMsg = false;
                break;
            case MsgType.STAR_GIFT_STATUS:
                hasNewMsg = istarGiftStatus;
                break;

            case MsgType.SIGN_TYPE:
                // && binds tighter than ||, so this is (signStatus != 0 && checkOpenFunction(3,
                // ...)) || GetFunctionState(3). checkOpenFunction runs only when signStatus is
                // nonzero. A true function state on its own makes the result true even when
                // signStatus is 0.
                hasNewMsg = PlayerDataManager.GetInstance().signStatus!=0 && GameUtils.checkOpenFunction(3 ,false ,"该功能{0}级开放！", -1) || FunctionOpenMngr.GetInstance().GetFunctionState(3); 

                break;
            case MsgType.TOWER_STATUS:
                hasNewMsg = PlayerDataManager.GetInstance().towerGiftStatus != 0;
                break;
            case MsgType.TASK_TYPE:
                // The everyday check runs only when the achievement check is false.
                hasNewMsg = TaskDataManager.GetInstance().isAchievementTip() || TaskDataManager.GetInstance().isEverydayTip();
                break;
            case MsgType.TASK_EVERYDAY:
                break;
            case MsgType.TASK_ACHIEVEMENT:
                hasNewMsg = TaskDataManager.GetInstance().isAchievementTip();
                break;
            case MsgType.MESSAGE_TYPE:
                hasNewMsg = isMessage;
                break;
            case MsgType.SPRITE_SKILL_TYPE:
                hasNewMsg = isSpriteSkill || isSnatchFusion;
                break;
            case MsgType.SPRITE_SKILL_ACTIVE_TPYE:
                hasNewMsg = isSpriteSkill;
                break;
            case MsgType.SPRITE_SNATCH_TYPE:
                hasNewMsg = isSnatchFusion;
                break;
            case MsgType.FACTION_TIPS:
                hasNewMsg = factionTips;
                break;
            default :
                break;
        }

        return hasNewMsg;
    }

    /// <summary>
    /// Stores value for type; keys backed by PlayerDataManager store 1 for true and 0 for false.
    /// Keys with no case here are ignored, just like unknown keys: MARKET_TYPE, SPLENDID_TYPE,
    /// TASK_TYPE, TASK_EVERYDAY, TASK_ACHIEVEMENT and SPRITE_SKILL_TYPE.
    /// </summary>
    public void SetHasNewMsgFlag(int type, bool value)
    {
        switch (type)
        {
            case MsgType.FRIEND_TYPE:
                isFriendMsg = value;
                break;
            case MsgType.ACTIVITY_TYPE:
                isActivityMsg = value;
                break;
            case MsgType.FIGHTREPORT_TYPE:
                isFightReportMsg = value;
                break;
            case MsgType.FRIEND_RECEIVE_TYPE:
                isFriendCanReceive = value;
                break;
            case MsgType.FUSION_TYPE:
                isFusion = value;
                break;
            case MsgType.GET_CARD_TYPE:
                isFreeCard = value;
                break;
            case MsgType.BUB_VIP_GIFT_TYPE:
                PlayerDataManager.GetInstance().vipGiftStatus = value ? 1 : 0;
                break;
            case MsgType.BATTLEARRY_TYPE:
                isEmptySutraSlot = value;
                break;
            case MsgType.PACKAGE_TYPE:
                // Only isCanUseProp is written. The three package sub-flags that the PACKAGE_TYPE
                // read also ORs keep their values.
                isCanUseProp = value;
                break;
            case MsgType.STAR_GIFT_STATUS:
                istarGiftStatus = value;
                break;
            case MsgType.PACKAGE_TYPE_CARD:
                isCardPackge = value;
                break;
            case MsgType.PACKAGE_TYPE_PROP:
                isPropPackge = value;
                break;
            case MsgType.PACKAGE_TYPE_SUTRA:
                isSutraPackge = value;
                break;
            case MsgType.SIGN_TYPE:
                PlayerDataManager.GetInstance().signStatus = value ? 1 : 0;
                break;
            case MsgType.TOWER_STATUS:
                PlayerDataManager.GetInstance().towerGiftStatus = value ? 1 : 0;
                break;
            case MsgType.MESSAGE_TYPE:
                isMessage = value;
                break;

            case MsgType.SPRITE_SKILL_ACTIVE_TPYE:
                isSpriteSkill = value;
                break;
            case MsgType.SPRITE_SNATCH_TYPE:
                isSnatchFusion = value;
                break;
            case MsgType.FACTION_TIPS:
                factionTips = value;
                break;
            default:
                break;
        }
    }
}
