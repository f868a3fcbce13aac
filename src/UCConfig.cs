/*
 * Holds shared static SDK settings and state flags, read and changed by other code during startup
 * and login.
 */
using UnityEngine;

public static class UCConfig 
{

    public static int cpid = 0;

    public static int gameid = 0;

    public static int serverid = 0;

    public static   string servername = "local_test";

    /// <summary>
    /// Read once, when the class is first initialized; later changes to GlobalConfig.UC_debugModel
    /// are not reflected here.
    /// </summary>
    public static bool debugMode = GlobalConfig.UC_debugModel;
    public static  int logLevel = 2;
    ///0，代表横屏，1，代表竖屏。
    public static int orientation = 0;

    ///开启支付历史记录
    /// true||false
    public static bool enablePayHistory = false;
    //注销功能开关
    public static bool enableLogout = false;
    //SDK是否已经初始化成功
    public static bool inited = false;
    //sdk初始化失败时的重试次数
    public static int initRetryTimes = 0;
    //标记用户是否已经登录（避免同一个SDK处理多个用户的重复逻辑，如果之前已经登录过一轮了，用户又登出来，那么就把流程重新来一遍
    public static bool logined = false;
    //标记用户是否开启优质账户登录功能
    public static int loginUISwitch = 1; 
}
