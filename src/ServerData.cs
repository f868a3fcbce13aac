using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 服务器开启状态
/// </summary>
public class ServerStatusType {
    /// <summary>
    /// 服务器0关闭  
    /// </summary>
    public const int CLOSE = 0x00000000;
    /// <summary>
    /// 1开启   
    /// </summary>
    public const int OPEN = 0x00000001;
    /// <summary>
    /// 2推荐   
    /// </summary>
    public const int RECOMMEND = 0x00000002;
    /// <summary>
    /// 3火爆   
    /// </summary>
    public const int HOT = 0x00000003;
    /// <summary>
    /// 4未开启  
    /// </summary>
    public const int NOTOPEN = 0x00000004;
    /// <summary>
    /// 5维护  
    /// </summary>
    public const int MAINTAIN = 0x00000005;
    /// <summary>
    /// 6爆满   
    /// </summary>
    public const int FULL = 0x00000006;
}
/// <summary>
/// One entry of the server list; status takes the ServerStatusType values.
/// </summary>
public class ServerInfo {
    public ServerInfo() { }
	/// <summary>
	/// 游戏id
	/// </summary>
    public int serverId { get; set; }
	/// <summary>
	/// 组内id
	/// </summary>
    public string serverNo { get; set; }
	/// <summary>
	/// 服务器名称
	/// </summary>
    public string name { get; set; }
	/// <summary>
	/// 开区时间
	/// </summary>
    public string openTime { get; set; }
	/// <summary>
	/// 完整域名
	/// </summary>
    public string host { get; set; }
	/// <summary>
	/// 端口
	/// </summary>
    public int port { get; set; }
	/// <summary>
	/// 客户端版本
	/// </summary>
    public string version { get; set; }
	/// <summary>
	/// 描述
	/// </summary>
    public string description { get; set; }

    /// <summary>
    /// 状态    0 关闭  1开启 2 推荐（新） 3火爆 4未开启 5维护 6爆满
    /// </summary>
    public int status { get; set; }
}
public class ServerListServer {
    //服务器server1的地址
    public static int ROOT_SERVER_INDEX;
    public static String ROOT_HOST;
    public static int ROOT_POST;
    public static String SERVER_TYPE;
}
public class ServerList {
    public ServerList() {
    }
    /// <summary>
    /// Shared static list; clearAll empties it and every lookup scans it in order.
    /// </summary>
    public static List<ServerInfo> Serverlists = new List<ServerInfo>();

    /// <summary>
    /// Returns the entry with a matching id. If none matches, it returns the last entry seen whose
    /// status is OPEN or higher, which includes NOTOPEN, MAINTAIN and FULL. It returns null when
    /// the list is empty or no entry qualifies.
    /// </summary>
    public static ServerInfo GetServerInfo(int serverId)
    {
        ServerInfo best = null;
        for (int i = 0; i < Serverlists.Count; i++)
        {
            if (Serverlists[i].status >= ServerStatusType.OPEN)
            {
                best = Serverlists[i];
            }
            // The id test comes after the fallback update, so a match is returned at once and
            // later entries are never considered as the fallback.
            if (Serverlists[i].serverId == serverId)
            {
                return Serverlists[i];
            }
        }
        return best;
    }
///     <summary>
/// 服务器Id是否存在在列表中
/// </summary> 
    /// <param name="serverId"></param>
    /// <returns></returns>
    public static bool isInServerList(int serverId) {
        for (int i = 0; i < Serverlists.Count; i++) {
            if (Serverlists[i].serverId == serverId) {
                return true;
            }
        }
        return false;
    }

    public static void clearAll()
    {
        Serverlists.Clear();
    }
}
