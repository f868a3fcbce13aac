/// <summary>
/// Reply for this activity: status 0 means success and 1 means failure.
/// </summary>
public class ActivityGiveStoneGet {
    /// <summary>
    /// 0成功 1失败
    /// </summary>
    public int status { get; set; }
    /// <summary>
    /// 活动攻略数量
    /// </summary>
    public int remainderDP { get; set; }
}
