/*
 * Plain data holders with auto-implemented properties and no logic. Config carries version,
 * release and recharge flags, update URLs, a key, notice text and one Servers entry. Config_Local
 * carries the local config address and platform settings, Servers describes one host index, host,
 * port and type, and GlobalInfo holds only a config address.
 */
using UnityEngine;
using System;
public class Config{


    //版本号名称
    public String version { get; set; }
		
    //是否在发布版本
    public Boolean isRelease { get; set; }

    //是否需要充值
    public Boolean isRecharge { get; set; }

    //连接更新url
    public String ResUrl { get; set; }
    
    //连接更新url
    public String updateurl { get; set; }
    
    //错误验证码
    public String randomNum { get; set; }
    
    //加密校验key
    public String KEY { get; set; }
    
    //公告
    public String titleLabel{ get; set; }
    
    //当前选择最新区服
    public Servers ServerListServer { get; set; }
    
    //最新消息公告
    public String newMessage { get; set; }
}
public class Config_Local{
    //配置URL
    public String configUrl { get; set; }
    
    //渠道
    public String biName { get; set; }
    
    //平台
    public String pName { get; set; }
    
    //平台ID
    public int loginPlatform { get; set; }
    
	public bool UC_debugModel{get;set;}
	
}
public class Servers{
    
    //根据服务器后去主机的Index
    public int ROOT_SERVER_INDEX  { get; set; }

    //最新服务器主机（IP）
    public String ROOT_HOST  { get; set; }
    
    //最新服务器端口（post）
    public int ROOT_POST   { get; set; }
    
    public String SERVER_TYPE { get; set; }
    
}
public class GlobalInfo{
	//配置URL
    public String configUrl { get; set; }
    
}
