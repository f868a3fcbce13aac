/*
 * Wraps UCGameSdk login and payment. Awake initializes the SDK only when GameUtils.CheckNetWork
 * returns 1 or 2; otherwise it shows an alert that quits the app. Init hooks the UCBtn object to
 * GotoUCLogin and hides it. LoginResult stores the sid, hides the button, enables the login
 * controller and calls callLoginBack. RechargeUCCallback forwards payment results to
 * rechargeCallback.
 */
using UnityEngine;
using LitJson;

public class UCPlatform : MonoBehaviour {
	public delegate void LoginCallBack(string sid);
	public delegate void RechargeCallback(bool isSuccess);
	public LoginCallBack loginCallBack = null;
	public RechargeCallback rechargeCallback = null;
    public delegate void CallLoginBack();
    public CallLoginBack callLoginBack = null;
	[HideInInspector]
	public GameObject ucBtn;
    // Use this for initialization
    public void Awake()
    {
        if ((GameUtils.CheckNetWork() == 1) || (GameUtils.CheckNetWork() == 2))
        {
            Init();
        }
        else {
            AlertConfirmController.GetInstance().pushAlertMsg("无法连接到网络，请查看网络设置！", ErrorCallBack, null, null, true, null);
        }
    }
    void ErrorCallBack(bool click)
    {
        // Any alert response quits, since the click value is ignored.
        Application.Quit();
    }
	public void Init() {
		// Needs a scene object named UCBtn; it stays hidden until a login starts.
		ucBtn = GameObject.Find ("UCBtn");
		UIEventListener.Get(ucBtn).onClick = GotoUCLogin;
		ucBtn.gameObject.SetActive(false);
		GLogger.Log("wm====>>>>>>>>uc init");
        UCGameSdk.setLogLevel(UCConfig.logLevel);
        UCGameSdk.setOrientation(UCConfig.orientation);
        UCGameSdk.setLoginUISwitch(UCConfig.loginUISwitch);
        UCGameSdk.initSDK(UCConfig.debugMode, UCConfig.logLevel, UCConfig.cpid, UCConfig.gameid,
                          UCConfig.serverid, UCConfig.servername, UCConfig.enablePayHistory, UCConfig.enableLogout);
    }
	public void InitCallback() {
        GameObject.Find("LoginStart").GetComponent<LoginManagerController>().enabled = true;
    }

	public void GotoUCLogin(GameObject gb) {
        // A null gb, from a direct code call, skips only the log.
        if (gb != null)
        {
			GLogger.Log ("点击uc登录");
        }
        ucBtn.SetActive(true);
		UCGameSdk.login (false, string.Empty);
    }
	//进入游戏角色 等
	public void SubmitExtendData(string playerId, string level, string playerName, string serverId, string serverName){
		JsonData jsonData = new JsonData ();
		jsonData ["roleId"] = playerId;
		jsonData ["roleName"] = playerName;
		jsonData ["roleLevel"]= level;
		jsonData ["zoneId"] = serverId;
		jsonData ["zoneName"] = serverName;
		string dataString = jsonData.ToJson ();
		UCGameSdk.submitExtendData ("loginGameRole", dataString);
	}
	public void LoginResult(string sid) {
		Debug.Log("wm====>>>>>>>>>>UC--登录成功回调\nsid=" + sid);
		MyApp.GetInstance().sid = sid;
		ucBtn.SetActive(false);
		GameObject.Find("UI Root (2D)/UI/LoginStart").GetComponent<LoginManagerController>().enabled = true;
        // Must be assigned before a login result arrives, since it is invoked without a check.
        callLoginBack();
	}
    //product 元宝数量    extInfo 游戏购买流水号     productPrice  价格
    public void GotoUCPay(string productName, string extInfo, float productPrice)
    {
        GLogger.Log("UC支付");
        // Only productPrice and extInfo reach the SDK, with extInfo passed twice; productName is
        // not sent.
        UCGameSdk.pay(false, productPrice, 0, string.Empty, string.Empty, string.Empty, extInfo, extInfo, string.Empty);
    }
    public void RechargeUCCallback(bool isSuccess)
    {
		GLogger.Log ("SDK回调");
		if (rechargeCallback != null){
			rechargeCallback(isSuccess);
		}
    }
}
