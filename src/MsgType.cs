/// <summary>
/// Int keys for HomeTipsManager's flags. Three-digit values are sub-keys of the two-digit parent
/// they start with: 110 to 112 under 11, 151 and 152 under 15, 171 and 172 under 17. Reading a
/// parent key combines its children. Values must stay distinct, since they are case labels in one
/// switch.
/// </summary>
public class MsgType
{
    public const int FRIEND_TYPE = 1;// 好友消息
    public const int ACTIVITY_TYPE = 2;// 活动消息
    public const int FIGHTREPORT_TYPE = 3;// 战报消息
    public const int FRIEND_RECEIVE_TYPE = 4;// 好友可领取

    public const int FUSION_TYPE = 5;// 碎片融合
    public const int BUB_VIP_GIFT_TYPE = 6;// 购买礼包

    public const int GET_CARD_TYPE = 7;// 免费抽卡

    public const int MARKET_TYPE = 8;

    public const int SPLENDID_TYPE = 9;

    public const int BATTLEARRY_TYPE = 10;

    public const int PACKAGE_TYPE = 11;

    public const int PACKAGE_TYPE_CARD = 110;
    public const int PACKAGE_TYPE_SUTRA = 111;
    public const int PACKAGE_TYPE_PROP = 112;

    public const int STAR_GIFT_STATUS = 12;//首冲
    public const int SIGN_TYPE = 13;
    public const int TOWER_STATUS = 14;
    public const int TASK_TYPE = 15;//任务

    public const int TASK_EVERYDAY = 151;
    public const int TASK_ACHIEVEMENT = 152;
    public const int MESSAGE_TYPE = 16;

    public const int SPRITE_SKILL_TYPE = 17;

    public const int SPRITE_SKILL_ACTIVE_TPYE = 171;
    public const int SPRITE_SNATCH_TYPE = 172;

    public const int FACTION_TIPS = 18;
}
