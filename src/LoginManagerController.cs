/*
 * Drives the login scene's startup chain. The chain runs a network check, local config load,
 * optional SDK init and login, remote config download and version check. It then runs resource
 * download or local unpack, the server list fetch and the access panel. Each step is started by
 * the callback of the one before, through coroutines and through delegates set on singleton
 * managers, so the order of calls is fixed by those hand-offs. State is shared through the static
 * GlobalConfig and ServerListServer values and through the configData, isNewVersion,
 * updatePanelObj, loginPanel and suc fields.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 登陆界面管理者
/// </summary>
public class LoginManagerController : MonoBehaviour
{
    //本地配置文件名称 默认是测试环境
    public static string ConfigFileName = "Config_Local.txt";
    /// <summary>
    /// Set by CheckNewVersion when the server's full resource version is higher. DownLoadFinish
    /// reads it to skip unpacking from the install package.
    /// </summary>
    private   bool isNewVersion = false;   
    //新版本下载提示界面
    private GameObject downloadPrefab;
    //版本更新界面
    private GameObject updatePanelPrefab;
    //登陆界面
    private GameObject accessPanelPrefab;
    //账户界面
    private GameObject accountPanelPrefab;
    /// <summary>
    /// After CheckNewVersion it shows the local or the server resource version. When the remote
    /// config fails to load, it shows GlobalConfig.version.
    /// </summary>
    public UILabel versionLabel;
    //进入游戏回调函数类型
    private delegate void EnterGame();
    //登陆界面
    private GameObject loginPanel;
    public string dataTime;
    //配置参数
    public Config configData;
    //personbg
    public GameObject personBg;
    //logobg
    public GameObject logoBg;
    //versionbg
    public GameObject versionBg;
    //登录按钮列表
    public GameObject btnList;
    //按钮 阿里云
    public GameObject aLiYunBtn;
    //按钮 逗兴
    public GameObject douYerBtn;
    //按钮 多内网
    public GameObject dCNBtn;
    //按钮 uc
    public GameObject ucBtn;

    #region SDK渠道登录
    //QQ
    public GameObject qqBtn;
    //微信
    public GameObject weixinBtn;
    #endregion
    //平台选中按钮
    public GameObject platformSelected;
    /// <summary>
    /// Created by DisplayUpdatePanel. DownLoadFinish, localLoadFinish and StartGame dereference it
    /// without a check, so they need that method to have run first.
    /// </summary>
    private GameObject updatePanelObj;
    //获取服务器列表成功
    bool suc = false;

    /// <summary>
    /// 界面初始化
    /// </summary>
    private void Awake()
    {
        // The buttons stay hidden until the SDK init or login result decides which of them to
        // show.
        HideLoginBtn();
    }

    private void ErrorCallBack(bool click)
    {
        Application.Quit();
    }

	void Start ()
	{
	    // A result of -1 means no network. The config chain then never starts, while the music and
	    // the server list reset below still run.
	    if (GameUtils.CheckNetWork() == -1)
        {
            AlertConfirmController.GetInstance().pushAlertMsg("无法连接到网络，请查看网络设置！",ErrorCallBack);
	    }
	    else
	    {
            GLogger.Log("LoginManagerController Start StartCoroutine");
	        //加载本地配置
            StartCoroutine(LoadglobalConfig());
	    }

        GLogger.Log("LoginManagerController Start PlayBGMusic");
        //播放背景音乐
        AudioManager.GetInstance().PlayWhichMusic("Music_UI");
        //初始化服务器列表
        InitServerList();
	}

    /// <summary>
    /// GlobalConfig赋值
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadglobalConfig ()
    {
        //加载服务器下载地址和UC开关
        WWW www = new WWW(GameUtils.GetAssetPath() + "/" + ConfigFileName);
        // Resumes once the local file read finishes; any error goes to the quit dialog in
        // ShowDisConnect.
        yield return www;
        if (www.error == null)
        {
            // The file text goes through GameUtils.StringDecoding before JSON parsing.
            Config_Local cfg_l = JsonMapper.ToObject<Config_Local>(GameUtils.StringDecoding(www.text));
            GLogger.Log(cfg_l.UC_debugModel + "------UC_debugModel-----");
            GLogger.Log(">>>>>>>>>>>cfg_l.configUrl" + cfg_l.configUrl);
            GLogger.Log(">>>>>>>>>>>cfg_l.loginPlatform" + cfg_l.loginPlatform);
            GLogger.Log(">>>>>>>>>>>cfg_l.pName" + cfg_l.pName);
            GLogger.Log(">>>>>>>>>>>cfg_l.biName" + cfg_l.biName);
            GlobalConfig.configUrl = cfg_l.configUrl;
            GlobalConfig.loginPlatform = cfg_l.loginPlatform;
            GlobalConfig.UC_debugModel = cfg_l.UC_debugModel;
            // With an SDK platform, the buttons retry SDKInit until init reports a result. Without
            // one, the remote config is fetched at once.
            BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
            if (sdk != null)
            {
                UIEventListener.Get(ucBtn).onClick = retryInitSDK;
                if (qqBtn != null && weixinBtn != null)
                {
                    UIEventListener.Get(qqBtn).onClick = retryInitSDK;
                    UIEventListener.Get(weixinBtn).onClick = retryInitSDK;
                }
                sdk.initFinishCallBack = SDKInitFinish;
                sdk.SDKInit();
            }
            else
            {
                StartDownLoadCfg();
            }
        }
        else
        {
            ShowDisConnect();
        }
    }

    /// <summary>
    /// 失败重试登陆
    /// </summary>
    void retryInitSDK(GameObject gb)
    {
        // Only restarts SDKInit; the result still arrives through SDKInitFinish.
        BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
        if (sdk != null)
        {
            sdk.SDKInit();
        }
    }
    /// <summary>
    /// SDK初始化回掉
    /// </summary>
    void SDKInitFinish(bool value)
    {
        GLogger.Log("SDKInitFinish");
        BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
        if (sdk != null)
        {
            GLogger.Log("SDKInitFinish value: "+value);
            // On success, the login result is routed to SDKLoginFinishCallBack. For loginPlatform
            // 129, the qqBtn and weixinBtn are rebound from init retry to login and shown, so the
            // player picks one. Other platforms log in at once. On failure, the buttons are shown
            // with their current handlers.
            if (value)
            {
                sdk.loginFinishCallBack = SDKLoginFinishCallBack;
                if (GlobalConfig.loginPlatform == 129)
                {
                    if (qqBtn != null && weixinBtn != null)
                    {
                        UIEventListener.Get(qqBtn).onClick = retryShowLoginSDKParam;
                        UIEventListener.Get(weixinBtn).onClick = retryShowLoginSDKParam;
                    }
                    if (GlobalConfig.loginPlatform == 129)
                    {
                        ShowLoginBtn();
                    }
                }
                else
                {
                    sdk.SDKLogin();
                }
            }
            else
            {
                ShowLoginBtn();
            }
        }
        else
        {
            // Without an SDK platform, the init result is ignored and the remote config load
            // starts.
            StartDownLoadCfg();
        }
    }
    /// <summary>
    /// SDK登陆成功回掉
    /// </summary>
    void SDKLoginFinishCallBack(bool value)
    {
        // A successful login moves on to the remote config and hides the buttons. A failure
        // rebinds ucBtn to retry login instead of init.
        if (value)
        {
            StartDownLoadCfg();
            HideLoginBtn();
        }
        else 
        {
            UIEventListener.Get(ucBtn).onClick = retryShowLoginSDK;
            ShowLoginBtn();
        }
    }


    /// <summary>
    /// 失败重试登陆
    /// </summary>
    void retryShowLoginSDK(GameObject gb)
    {
        GLogger.LogError("retryShowLoginSDK");
        BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
        if (sdk != null)
        {
            sdk.SDKLogin();
        }
    }


    /// <summary>
    /// 失败重试登陆
    /// </summary>
    void retryShowLoginSDKParam(GameObject gb)
    {
        GLogger.LogError("retryShowLoginSDKParam");
        BaseSDKPlatform sdk = SDKPlatformFactory.GetInstance().GetSDKPlatform();
        if (sdk != null)
        {
            // The clicked button's GameObject name is what SDKLogin receives.
            sdk.SDKLogin(gb.name);
        }
    }

    /// <summary>
    /// 开始下载配置文件
    /// </summary>
    void StartDownLoadCfg() 
    {
        StartCoroutine(LoadUrlConfig());
    }

    void ConetServer() 
    {
        // aLiYunBtn, douYerBtn and dCNBtn are never set active by this class.
        aLiYunBtn.gameObject.SetActive(false);
        douYerBtn.gameObject.SetActive(false);
        dCNBtn.gameObject.SetActive(false);

        HideLoginBtn();
        ServerSelected();
        // ServerSelected runs first, so btnList ends active even on the branch where GetServerList
        // hides it.
        btnList.SetActive(true);
    }
    /// <summary>
    /// 请求URL配置
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadUrlConfig()
    {
        NetDataRequestTip.showLoading();
        // Appending the current tick count makes each request URL distinct, so a cached copy is
        // not reused.
        WWW www = new WWW(GlobalConfig.configUrl + "?time=" + System.DateTime.Now.Ticks);
        GLogger.Log(GlobalConfig.configUrl);
        yield return www;
        if (www.error == null)
        {
            NetDataRequestTip.removeLoading();
            // Decoded the same way as the local file; www is disposed once the text is copied out.
            string data = GameUtils.StringDecoding(www.text);
            www.Dispose();
            Config cfg = JsonMapper.ToObject<Config>(data);
            // Kept for ServerListCallback and ShowUpdateMsg, which read titleLabel and newMessage
            // later.
            configData = cfg;
            GlobalConfig.ResVersion = cfg.version;
            GlobalConfig.isRelease = cfg.isRelease;
            // The logger debug flag is the inverse of isRelease.
            GLogger.isDebug = !cfg.isRelease;
            GlobalConfig.ResUrl = cfg.ResUrl;
            GlobalConfig.updateurl = cfg.updateurl;
            GlobalConfig.KEY = cfg.KEY;

            // Copied to static fields that GetServerList and Update use to connect and fetch the
            // list.
            ServerListServer.ROOT_HOST = cfg.ServerListServer.ROOT_HOST;
            ServerListServer.ROOT_POST = cfg.ServerListServer.ROOT_POST;
            ServerListServer.ROOT_SERVER_INDEX = cfg.ServerListServer.ROOT_SERVER_INDEX;
            ServerListServer.SERVER_TYPE = cfg.ServerListServer.SERVER_TYPE;

            GLogger.Log(data);
            CheckNewVersion();
        }
        else
        {
            GLogger.Log(www.error);
            www.Dispose();
            ShowDisConnect();
            // No server version is known here, so the label shows GlobalConfig.version.
            versionLabel.text = GlobalConfig.version;
        }

        versionBg.SetActive(true);
        versionLabel.gameObject.SetActive(true);
    }

    void ShowDisConnect()
    {
        GameObject confirm = Instantiate(ResManager.LoadRes("Prefab/Common/ConfirmWindow")) as GameObject;
        ConfirmWindow.ConfirmWindowData data = new ConfirmWindow.ConfirmWindowData();
        string msg = "获取更新失败，请查看网络是否正常!";
        data.msg = msg;
        data.center = true;
        // Either button closes the app; this dialog offers no retry.
        data.clickCallBack = delegate(bool sureBtn) { Application.Quit(); };
        confirm.GetComponent<ConfirmWindow>().StartShowMsg(data);
    }
    /// <summary>
    /// 加载登陆参数
    /// </summary>
    void ServerSelected()
    {
        // Both branches save player data. Only platforms other than 3 fetch the server list from
        // here.
        if (GlobalConfig.loginPlatform == 3)
        {
            //UC自己登录游戏帐号
            PlayerPrefsManager.GetInstance().SetData();
        }
        else
        {
            PlayerPrefsManager.GetInstance().SetData();
            btnList.SetActive(false);
            GetServerList();
        }
    }


    /// <summary>
    /// 重置服务器
    /// </summary>
    private void InitServerList() {
        //重置服务器列表
        ServerList.clearAll();
    }
    void Update() {
        //获取服务器列表亲求结果
        if (suc)
        {
            suc = false;
            NetManager.GetServerList getServerlist = new NetManager.GetServerList();
            getServerlist.GetServerLists(ServerListServer.SERVER_TYPE, ServerListCallback);
        }
    }
    private void GetServerList()
    {
        btnList.SetActive(false);
        GLogger.Log("获取服务器列表");
        //设置服务器列表连接参数
        ConnectionManager.GetInstance().SetServerNumber(ServerListServer.ROOT_SERVER_INDEX, true);
        //开始连接
        ConnectionManager.GetInstance().InitServerList(delegate(bool isSuc) 
        {
            //选择服务器
            if (isSuc)
            {                
                suc = true;
            }                       
        });
    }

    /// <summary>
    /// Appends the received servers to ServerList without clearing it and picks a saved or default
    /// server. It then shows either the update notice or the access panel.
    /// </summary>
    private void ServerListCallback(EventBase eb)
    {
        GLogger.Log("服务器列表");
        object result = eb.eventValue;
        if (result != null)
        {
            // The cast is direct, so any other eventValue type throws InvalidCastException.
            CommonResult<List<ServerInfo>> serverResult = (CommonResult<List<ServerInfo>>)result;
            for (int i = 0; i < serverResult.data.Count; i++)
            {
                ServerList.Serverlists.Add(serverResult.data[i]);
            }
            // A serverId of 0 means no server was saved yet, so the first listed one is used when
            // the list is not empty.
            if (PlayerPrefsManager.GetInstance().playerData.serverId == 0 && ServerList.Serverlists.Count > 0)
            {
                PlayerPrefsManager.GetInstance().playerData.serverId = ServerList.Serverlists[0].serverId;
                GameUtils.SetPlayerPrefs();
            }
        }
        ConnectionManager.GetInstance().ReLoginAndDisconnect();
        SetDefaultServer();

        // Once logined is true, later results go straight to the access panel. A titleLabel that
        // is null, empty or one character long skips the notice: "A" opens the panel at once.
        if (MyApp.GetInstance().logined)
        {
            DisplayAccessPanel();
        }
        else
        {
            if (configData.titleLabel == null || configData.titleLabel.Length <= 1)
            {
                DisplayAccessPanel();
                MyApp.GetInstance().logined = true;
            }
            else
            {
                ShowUpdateMsg();
            }
        }
    }
    /// <summary>
    /// 显示更新信息
    /// </summary>
    private void ShowUpdateMsg()
    {
        GameObject updateMsg = NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes("Prefab/Common/UpdateMsgTips") as GameObject);
        // The prefab must contain these child paths; a missing one makes FindChild return null and
        // the .gameObject access throw.
        GameObject enterBtn = updateMsg.transform.FindChild("Layer/Btn").gameObject;
        UILabel msgLabel = updateMsg.transform.FindChild("Layer/ScrowView/MsgTipsLabel").gameObject.GetComponent<UILabel>();
        UILabel titleLabel = updateMsg.transform.FindChild("Layer/titleLabel").gameObject.GetComponent<UILabel>();
        updateMsg.transform.localScale = Vector3.one;
        msgLabel.text = configData.newMessage;
        if (configData.titleLabel != null)
        {
            titleLabel.text = configData.titleLabel;
        }
        NGUITools.UpdateWidgetCollider(msgLabel.gameObject);
        // Detaching before Destroy takes the notice out of the hierarchy at once, since Destroy
        // only completes at the end of the frame.
        UIEventListener.Get(enterBtn).onClick = delegate(GameObject go)
        {
            DisplayAccessPanel();
            MyApp.GetInstance().logined = true;
            updateMsg.transform.parent = null;
            Destroy(updateMsg);
        };
    }

    /// <summary>
    /// 设置默认服务器
    /// </summary>
    private void SetDefaultServer()
    {
        // A saved serverId missing from the fetched list is replaced by 0 before it goes to
        // ConnectionManager.
        int serverId = PlayerPrefsManager.GetInstance().playerData.serverId;
        if (!ServerList.isInServerList(serverId))
        {
            serverId = 0;
        }
        ConnectionManager.GetInstance().SetServerNumber(serverId, false);
    }

    /// <summary>
    /// 检测是否是新版本
    /// </summary>
    private void CheckNewVersion()
    {
        #region 是否有新版本
        // Compares versions in two stages. The part before the last dot decides whether a new
        // client must be installed; the full version decides whether resources are downloaded.
        string ResLocalVersion = ResourceUpdate.GetInstance().GetLocalVersion();//当前资源文件版本
        string serverVersion = GlobalConfig.ResVersion;
        //==========进行母包版本判断开始==
        //去掉小版本号后取整数
        int _ResLocalVersion = ResLocalVersion.LastIndexOf(".");
        int _GlobalVersion = serverVersion.LastIndexOf(".");
        // Example: local "1.2.3" keeps "1.2", drops the dots and becomes 12, while server "1.3.0"
        // becomes 13, so 12 < 13 asks for a client install. Each string needs a dot, since
        // Substring with length -1 throws.
        _ResLocalVersion = Convert.ToInt32(ResLocalVersion.Substring(0, _ResLocalVersion).Replace(".", string.Empty));
        _GlobalVersion = Convert.ToInt32(serverVersion.Substring(0, _GlobalVersion).Replace(".", string.Empty));
        GLogger.Log(isNewVersion + "******------" + serverVersion + "//////-----" + ResLocalVersion + "**************");
        if (_ResLocalVersion < _GlobalVersion)
        {
            //删除旧版资源记录文件
            string destLocalVersionFile = (GameUtils.GetDocumentsPath() + "/").Replace("file://", string.Empty) + ResourceUpdate.LOCAL_VERSION;
            if (File.Exists(destLocalVersionFile))
            {
                File.Delete(destLocalVersionFile);
            }
            AlertConfirmController.GetInstance().pushAlertMsg("有新版本啦！为了更好的游戏体验，\n请下载并安装新客户端。", oldServerCallBack);
            return;
        }
        // With equal leading parts, GameUtils.ConvertVersionInt compares the trimmed full
        // versions. A higher server value means a resource update, and GlobalConfig.version takes
        // that value.
        isNewVersion = GameUtils.ConvertVersionInt(ResLocalVersion.Trim()) < GameUtils.ConvertVersionInt(serverVersion.Trim());
        if (isNewVersion)
        {
            GlobalConfig.version = serverVersion;
        }

        versionLabel.text = isNewVersion ? serverVersion.Trim() : ResLocalVersion.Trim();

        versionLabel.transform.parent.gameObject.SetActive(true);

        if (isNewVersion)
        {
            //显示进度条
            NetDataRequestTip.showLoading();
            //如果有新版，就现请求新版列表
            ResourceUpdate.GetInstance().parseFinishCallBack = ShowDownLoadPanel;
            // The server's version list is fetched first. ShowDownLoadPanel continues once it is
            // parsed and removes the loading tip.
            ResourceUpdate.GetInstance().DownloadServerVersionTxt();
            return;
        }
        #endregion
        //没有则直接显示更新画面
        DisplayUpdatePanel();
    }
    void oldServerCallBack(bool flag)
    {
        // Opens the client update URL with a tick count appended, whatever the flag.
        string updateurl = GlobalConfig.updateurl + "?time=" + System.DateTime.Now.Ticks;
        GLogger.Log("open android browser");
        GameUtils.OpenUrl(updateurl);
    }

    /// <summary>
    /// 确认版本更新
    /// </summary>
    private void ShowDownLoadPanel()
    {
        GLogger.Log("此处版本更新");
        NetDataRequestTip.removeLoading();
        // Only a positive total size asks for confirmation, and the confirm button then runs
        // DisplayUpdatePanel.
        if (ResourceUpdate.updateTotalSize > 0)
        {
            if (downloadPrefab == null)
            {
                downloadPrefab = ResManager.LoadRes("Prefab/Login/LoginDownload") as GameObject;
            }
            GameObject accessPanelObj = Instantiate(downloadPrefab) as GameObject;
            GameUtils.PopupComponent(accessPanelObj, null, false, 1000);
            LoginDownloadView loginDownload = accessPanelObj.GetComponent<LoginDownloadView>();
            loginDownload.clickDownloadDelegate = this.DisplayUpdatePanel;

        }
        else
        {
            DisplayUpdatePanel();
        }
    }

    /// <summary>
    /// 设置进入游戏
    /// </summary>
    private void StartGame()
    {
        // On the first pass loginPanel is still null, so only the update panel hides. After the
        // access panel's login click reruns CheckNewVersion, this call reaches EnterTheGame.
        updatePanelObj.SetActive(false);
        if (loginPanel != null)
        {
            loginPanel.SetActive(false);
            loginPanel.GetComponent<LoginAccessView>().EnterTheGame();
        }
    }

    /// <summary>
    /// 显示更新画面
    /// </summary>
    private void DisplayUpdatePanel()
    {
        GLogger.Log("下载新版本");
        if (updatePanelPrefab == null)
        {
            updatePanelPrefab = ResManager.LoadRes("Prefab/Login/LoginUpdatePanel") as GameObject;
        }

        // The prefab is cached in a field, but a new panel instance is added on every call.
        updatePanelObj = NGUITools.AddChild(gameObject, updatePanelPrefab);
        updatePanelObj.SetActive(true);
        LoginLoadingView loginLoadingView = updatePanelObj.GetComponent<LoginLoadingView>();
      
        // With nothing to download, the panel's progress callback goes unused and DownLoadFinish
        // runs directly.
        if (ResourceUpdate.GetInstance().isNeedDownloadRes())
        {
            ResourceUpdate.GetInstance().updateFinish = this.DownLoadFinish;
            ResourceUpdate.GetInstance().downloadProgress = loginLoadingView.DownLoadProgress;
            ResourceUpdate.GetInstance().DownLoadRes();
        }
        else
        {
            DownLoadFinish();
        }
    }

    /// <summary>
    /// 开始进入游戏
    /// </summary>
    private void DownLoadFinish()
    {
        GLogger.Log("加载数据库数据");
        //开始解压文件
        LoginLoadingView loginLoadingView = updatePanelObj.GetComponent<LoginLoadingView>();
        // Unpacking from the install package is skipped after a resource update. When it runs,
        // DownLoadLocalResListFinish hands control back to DownLoadFinish, which repeats this
        // check. Control moves to the else branch once isNeedUnZipLocalRes reports false.
        if (!isNewVersion && ResourceUpdateFromLocal.GetInstance().isNeedUnZipLocalRes())
        {
            //从安装包里面解压文件
            GLogger.Log("加载数据-----stream asset");
            ResourceUpdateFromLocal.GetInstance().parseFinishCallBack = DownLoadLocalResListFinish;
            ResourceUpdateFromLocal.GetInstance().DownloadServerVersionTxt();
        }
        else
        {
            LocalResourceManager.GetInstance().downloadProgress = loginLoadingView.LoadProgress;
            LocalResourceManager.GetInstance().updateFinish = localLoadFinish;
            LocalResourceManager.GetInstance().LoadedDocumentRes();
        }
    }
    private void DownLoadLocalResListFinish()
    {
        ResourceUpdateFromLocal.GetInstance().updateFinish = this.DownLoadFinish;
        ResourceUpdateFromLocal.GetInstance().DownLoadRes();
    }

    private void localLoadFinish()
    {
        NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes("Prefab/Common/CardIconPool") as  GameObject);
        updatePanelObj.SetActive(false);
        ConetServer();
        StartGame();
    }

    /// <summary>
    /// 显示登陆界面
    /// </summary>
    private void DisplayAccessPanel()
    {
        GLogger.Log(" DisplayAccessPanel");
        if (accessPanelPrefab == null)
        {
            accessPanelPrefab = ResManager.LoadRes("Prefab/Login/LoginAccessPanel") as GameObject;
        }
        //实例化登陆界面
        loginPanel = Instantiate(accessPanelPrefab) as GameObject;
        loginPanel.SetActive(true);

        // The new panel's login click reruns CheckNewVersion, and its LoginController hides the
        // progress and background objects through HiddenProgress.
        LoginAccessView loginAccessView = loginPanel.GetComponent<LoginAccessView>();
        loginAccessView.SetDefaultServer();
        //隐藏界面
        loginPanel.GetComponent<LoginController>().hiddenProgress = this.HiddenProgress;
        loginAccessView.clickLoginDelegate = this.CheckNewVersion;
        NGUITools.AddToChild(gameObject, loginPanel);

    }


    private void HiddenProgress()
    {
        // updatePanelObj is null until an update panel has been created.
        if (updatePanelObj != null)
        {
            updatePanelObj.SetActive(false);
        }
        if (personBg != null)
        {
            personBg.SetActive(false);
        }
        if (logoBg != null)
        {
            logoBg.SetActive(false);
        }
        if (versionBg != null)
        {
            versionBg.SetActive(false);
        }
    }
    //隐藏登录按钮
    private void HideLoginBtn()
    {
        // ucBtn is used without a null check, while qqBtn and weixinBtn are optional and handled
        // only as a pair.
        ucBtn.gameObject.SetActive(false);
        if (qqBtn != null && weixinBtn != null)
        {
            qqBtn.gameObject.SetActive(false);
            weixinBtn.gameObject.SetActive(false);
        }
    }
    //显示登录按钮
    private void ShowLoginBtn()
    {
        // Platform 129 shows the qqBtn and weixinBtn pair and hides ucBtn; every other platform
        // shows only ucBtn.
        if (GlobalConfig.loginPlatform == 129)
        {
            //QQ登录与微信登录API
            if (qqBtn != null && weixinBtn != null)
            {
                qqBtn.gameObject.SetActive(true);
                weixinBtn.gameObject.SetActive(true);
            }
            ucBtn.gameObject.SetActive(false);
        }
        else 
        {
            //QQ登录与微信登录API
            if (qqBtn != null && weixinBtn != null)
            {
                qqBtn.gameObject.SetActive(false);
                weixinBtn.gameObject.SetActive(false);
            }
            ucBtn.gameObject.SetActive(true);
        }
    }
}
