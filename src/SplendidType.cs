///<summary>
/// 豪华活动类型
///</summary>

public class SplendidType
{
    public const int BOARD = 0;
    //月卡与会员 包含 VIP每日礼包
    public const int MONTH_CARD = 1;
    //开服七日
    public const int OPEN_SERVER = 2;
    // 首冲奖励 
    public const int FIRST_RECHARGE = 3;
    // 等级礼包
    public const int LEVEL_GIFT = 4;
    // 妖禅属性丹
    public const int YAOCHAN = 5;
    // 金玉属性槽
    public const int JINYU = 6;
    // 符颗属性尺
    public const int FUKE = 7;
    // 精彩活动大额点位探查
    public const int LARGE_RECHARGE = 8;

    // 幸运转盘
    public const int LUCK_WHEEL = 9;
    // 累计充值点位
    public const int CHARGE_BENEFIT = 10;
    // 累计消费点位
    public const int CONSUME_BENEFIT = 11;
    // 十抽送卡
    public const int TEN_GET_CARD = 12;
    // 每日充值
    public const int DAY_RECHARGE = 13;
    // 仙玉兑换
    public const int XIAN_YU_EXCHANGE = 14;
    // 寻龙点位
    public const int FIND_DRAGON = 15;

    /// <summary>
    /// Types run contiguously from 0 to 15. MAX_TPYE is one past the last, so it can serve as a
    /// count or an exclusive upper bound.
    /// </summary>
    public const int MAX_TPYE = 16;
}
