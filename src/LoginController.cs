/*
 * Logs a player in and loads their state. LoginServerByPriviviaAccount stores the credentials and
 * calls Login, which uses the SDK platform if one exists, else a debug-account or device login
 * request; every route answers in LoginEventCallback. Status 1 leads to loginSuccess, which
 * registers push handlers, requests the full player data and saves the player id.
 * InitData4PlayerRequestCallback then fills the data managers and starts the guide at the player's
 * saved step. After a reconnect, ReLoginCallback clears cached data and logs in again, and the
 * data callback resends pending requests instead of starting the guide.
 */
using UnityEngine;
using System.Collections.Generic;
using NetManager;

public class LoginController : MonoBehaviour
{
	public delegate void ClickGoBackDelegate();

	/// <summary>
	/// GoBackButtonHandler calls this without a null check, so it must be set before that handler
	/// runs.
	/// </summary>
	public ClickGoBackDelegate clickGoBackDelegate = null;

	public delegate void HiddenProgess();

	/// <summary>
	/// Called only when guides are on and the saved guide step is 1; may stay null.
	/// </summary>
	public HiddenProgess hiddenProgress = null;

	private PlayerDataManager playerDataManager = null;

	private MessageDataManager messageDataManager = null;

	private bool isLocked = false;

	/// <summary>
	/// Set by ReLoginCallback so the player-data callback knows this login follows a reconnect.
	/// </summary>
	private bool isRelogin = false;
	// Use this for initialization

	void Start ()
	{
		// GenerateCheckCode(10) gives GlobalConfig.randomNum a new value each time this view
		// starts.
		GlobalConfig.randomNum = GameUtils.GenerateCheckCode(10);

		int isPlayMusic = PlayerPrefsManager.GetInstance().playerData.isPlayMusic;
		
		playerDataManager = PlayerDataManager.GetInstance();
		messageDataManager = MessageDataManager.GetInstance();
		
		DevelopIDESetGuide();
		isRelogin = false;
	}
	
	//===========================
	//编辑模式时候，执行下面操作，不同情况修改不同的参数
	//===========================
	void DevelopIDESetGuide()
	{

	}
	
	//===========================
	//选择游戏按钮处理
	//===========================
	private void GoBackButtonHandler(GameObject gb)
	{
		// Calls the go-back delegate, then detaches and destroys this view.
		clickGoBackDelegate();
		transform.parent = null;
		Destroy(gameObject);
	}

	public void LoginServerByPriviviaAccount(string _name,string _password)
	{
		string name = _name;
		string pwd = _password;
		GLogger.Log("===username>>>>>>>> " + name);
		GLogger.Log("===password>>>>>>>> ******");
		GLogger.Log("22222>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>重新登陆！");
		MyApp.GetInstance().userName = name;
		MyApp.GetInstance().pwd = pwd;
		// A reconnect runs ReLoginCallback, which repeats the login with these stored credentials.
		ConnectionManager.GetInstance().reconnectLogin = ReLoginCallback;
		isRelogin = false;
		Login();
	}
	
	private void Login()
	{
		string deviceID = GameUtils.GetDeviceID();
		string deviceModel = GameUtils.GetDeviceName();

		GLogger.Log("登录");
		GLogger.Log("用户：" + MyApp.GetInstance().userName);
		GLogger.Log("设备：" + deviceModel + "\nID:" + deviceID);
		GLogger.Log("平台：" + GlobalConfig.loginPlatform);
		GLogger.Log("登陆平台：" + (int)SwitchAccountManager.GetInstance().GetLoginType());
		//登录与更换账号时，判断是否为sdk,如果是则调用sdk登录，否则使用现有的方式登录
		BaseSDKPlatform sdkPlatform = SDKPlatformFactory.GetInstance().GetSDKPlatform();
		// The SDK platform comes first, then the debug account; anything else logs in by device
		// with the account type from SwitchAccountManager.
		if (sdkPlatform != null)
		{
			GLogger.Log("sdk login");
			sdkPlatform.SDKLoginGame (LoginEventCallback);
		}
		else if(GlobalConfig.loginPlatform == (int)GlobalConfig.LoginAccountType.DEBUG_ACCOUNT)
		{
			GLogger.Log("DebugAccount login");
			LoginDataReq.GetInstance().GetLoginInf(
				MyApp.GetInstance().userName 
				, MyApp.GetInstance().pwd 
				, MyApp.GetInstance().mid 
				, MyApp.GetInstance().token 
				, PlayerPrefsManager.GetInstance().playerData.serverId
				, LoginEventCallback);
		}
		else
		{
			GLogger.Log("Device login");
			LoginDataReq.GetInstance().GetLoginInf(
				MyApp.GetInstance().userName 
				, MyApp.GetInstance().pwd 
				, MyApp.GetInstance().mid 
				, MyApp.GetInstance().token 
				, PlayerPrefsManager.GetInstance().playerData.serverId
				,SwitchAccountManager.GetInstance().GetLoginType()
				, LoginEventCallback);
		}
	}

	private void ReLoginCallback()
	{
		// Card, prop, pill and chat caches are emptied before logging in again, so the reloaded
		// data replaces them.
		CardDataManager.GetInstance().ClearAll();
		PropDataManager.GetInstance().ClearAll();
		PillDataManager.GetInstance().ClearAll();
		ChatDataManager.GetInstance().ClearnAll();
		isRelogin = true;
		Login();
	}

	/// <summary>
	/// Only the "connector.entryHandler.enter" reply with a value is examined. Status 1 returns
	/// after loginSuccess; 0 and 2 to 6 reset LoginAccessView, with a tip for 2 to 6. Every other
	/// path, unknown statuses and events included, ends by reactivating this GameObject.
	/// </summary>
	private void LoginEventCallback(EventBase eb)
	{
		string eventName = eb.eventName;
		object value = eb.eventValue;
		if("connector.entryHandler.enter".Equals(eventName)
		   && value != null)
		{
			// A value of another type would throw InvalidCastException here.
			CommonResult<LoginData> commonResult = (CommonResult<LoginData>)value;
			int status = commonResult.data.status;
			switch (status)
			{
			case 0:
				GLogger.Log("UserName is null");
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			case 1:
				GLogger.Log("login sucess==============================================================================================");
				GlobalConfig.isRelogin = true;
				loginSuccess(commonResult.data);
				return;
			case 2:
				GLogger.Log("password error");
				GameUtils.showTipsMsg("用户名或密码错误",2f);
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			case 3:
				GLogger.Log("password is wrong");
				GameUtils.showTipsMsg ("用户不存在",2f);
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			case 4:
				GLogger.Log("password is wrong");
				GameUtils.showTipsMsg ("用户帐号异常", 2f);
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			case 5:
				GLogger.Log("password is wrong");
				GameUtils.showTipsMsg ("服务器登录异常需要重新登录",2f);
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			case 6:
				GLogger.Log("server over load");
				GameUtils.showTipsMsg ("服务器人数已满，请选择其他服务器",2f);
				gameObject.GetComponent<LoginAccessView>().Init();
				break;
			}
		}
		gameObject.SetActive(true);
	}

	private void loginSuccess(LoginData data)
	{
		// Without a player record nothing is registered or requested.
		if(data.player == null)
		{
			GLogger.LogError("the server player is null!");
			return;
		}
		// The server token is stored only for the PRIVIVIA account type and only when it is
		// non-empty.
		if (data.token != string.Empty && GlobalConfig.loginPlatform == (int)GlobalConfig.LoginAccountType.PRIVIVIA_ACCOUNT) 
		{
			MyApp.GetInstance().token = data.token;		
		}
		// Push handlers for player, status, mail, tasks, chat and activity are registered before
		// the player data is requested.
		playerDataManager.registerPushData();
		playerDataManager.registerStatusPushData();
		messageDataManager.messagePushData();
		TaskDataManager.GetInstance().RegisterTaskPushData();
		ChatDataManager.GetInstance().registerPushData();
        SplendidActivityDataManager.GetInstance().RegisterPushData();//CSSplendidActivityNewPush
		
		// The player record from the login reply is stored right after the request goes out; the
		// request's callback reads the guide step from it.
		InitPlayerData(data.player.playerId);
		playerDataManager.SetPlayerInfo(data.player);
		
		string id = PlayerPrefsManager.GetInstance().playerData.serverId.ToString();
		string name = PlayerPrefsManager.GetInstance().playerData.servername;
		
		// The player id is written to local prefs and saved at once.
		PlayerPrefsManager.GetInstance().playerData.SetPlayerId(data.player.playerId);
		PlayerPrefsManager.GetInstance().SetData();
		
		// A null nickname becomes a single space.
		if(data.player.nickname == null)
			data.player.nickname = " ";

		//预先推送注册
		RegisterPush myPushRegister = new RegisterPush();
		myPushRegister.RegisterFactionFirePushData();
		myPushRegister.RegisterFactionDismissPushData();
		myPushRegister.RegisterAddFriendsPushData();

		///Sdk登陆成功会传token过来，给sdk传角色信息
		BaseSDKPlatform sdkPlatform = SDKPlatformFactory.GetInstance().GetSDKPlatform();
		// Only SDK builds pass the player info JSON on to the SDK.
		if (sdkPlatform != null)
		{
			LitJson.JsonData jd = GameUtils.GetPlayerInfoJson();
			sdkPlatform.enterGameCallSkdMethod(jd);
		}
	}

	private void InitPlayerData(int userId)
	{
		
		GLogger.Log("InitPlayerData   InitPlayerData   " + userId );
		PlayerDataReq.GetInstance().GetPlayerData(
			userId
			, InitData4PlayerRequestCallback);
	}
	/// <summary>
	/// Handles "logic.playerHandler.getPlayer": loads chat history, flags, managers and mails, then
	/// either resumes after a reconnect or starts the guide.
	/// </summary>
	private void InitData4PlayerRequestCallback(EventBase eb)
	{
		
		string eventName = eb.eventName;
		object value = eb.eventValue;
		
		if("logic.playerHandler.getPlayer".Equals(eventName)
		   && value != null)
		{
			
			CommonResult<PlayerInfoWhenLogin> commonResult = (CommonResult<PlayerInfoWhenLogin>)value;
			PlayerDataManager.GetInstance().openServerDate = commonResult.data.openServerDate;
			List<ChatData> chats = commonResult.data.chatInfo;
			if(chats != null)
			{
				// Each chat entry is turned into push form before it is added.
				for(int i = 0; i < chats.Count; i ++)
				{
					ChatDataPush msgPush =  ChatDataManager.GetInstance().DatatoPush(commonResult.data.chatInfo[i]);
					ChatDataManager.GetInstance().AddMsg(msgPush);
				}
			}
			GLogger.Log("重新连接");
			PlayerDataManager.GetInstance().islogin = true;
			HomeTipsManager.GetInstance().istarGiftStatus = (commonResult.data.starGiftStatus == 0) ? false : true;
			InitData4Player(commonResult.data);
			MessageDataManager.GetInstance().setMessageList(commonResult.data.mails);

            // After a reconnect, ReRequest resends pending requests and guide setup is skipped.
            if (isRelogin)
            {
                isRelogin = false;
                ConnectionManager.GetInstance().ReRequest();
                return;
            }
			// Example: guide 10005 with guides on sets the billboard flag, since it is below
			// 10011, then calls showGuide(10005, guildFinishCallBack).
			MyApp.GetInstance().currGuideId= playerDataManager.GetPlayerInfo().guide;
            PlayerDataManager.GetInstance().GetPlayerInfo().activityStatus = commonResult.data.activityStatus;
			if(GlobalConfig.isShowGuide == false)
			{
				MyApp.GetInstance().currGuideId = -1;
			}
			else
			{
				if(hiddenProgress != null && MyApp.GetInstance().currGuideId == 1)
				{
					hiddenProgress();
				}
			}
			
			// The billboard flag is set only for a real step below 10011.
			if(MyApp.GetInstance().currGuideId != -1 && MyApp.GetInstance().currGuideId < 10011)
			{
				PlayerDataManager.GetInstance().isDisplayBillboard = true;
			}
			// With guides off, showGuide runs guildFinishCallBack at once.
			GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, guildFinishCallBack);
		}
	}

	private void InitData4Player(PlayerInfoWhenLogin data4Player)
	{
		// Each reply field goes to the manager that owns it; InitBattleArrayData runs after cards
		// and the ordered battle array are set, and the last two calls request more data.
		PlayerDataManager.GetInstance().SetEliteResetTimes(data4Player.eliteResetTimes);
		PlayerDataManager.GetInstance().SetHuiShenDanTimes(data4Player.HSDTimes);
        PlayerDataManager.GetInstance().soulForceTimes = data4Player.soulForceTimes;
		PlayerDataManager.GetInstance().SetFreeCardLeftTime(data4Player.freeDrawTime);
		PlayerDataManager.GetInstance().SetStatus(data4Player);
        PlayerDataManager.GetInstance().SetLevelGfitStatus(data4Player.levelGiveGift);
		PlayerDataManager.GetInstance().SetOnLineGiftInfo(data4Player.onlineGift);
		PillDataManager.GetInstance().SetPillDataList(data4Player.pills);
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(data4Player.orderedBattleArray);

		CardDataManager.GetInstance().SetPackageCards(data4Player.cards);
		CardDataManager.GetInstance().AddExpCardInPackage(data4Player.expCards);
		SutraDataManager.GetInstance().SetPackageSutras(data4Player.sutras);
		
		PropDataManager.GetInstance().SetPackagProps(data4Player.props);
		FusionDataManager.GetInstance().SetPlayerFusion(data4Player.fusions);
		PlayerDataManager.GetInstance().SetFormArray(data4Player.forms, (int)GlobalConstEnum.FormType.FT_FIGHTFORM);
		
		PlayerDataManager.GetInstance().SetPackageData(data4Player.knapsack);
		PlayerDataManager.GetInstance().SetTaskAwardData(data4Player.taskReward);
		//全部初始化
		BattleArrayDataManager.GetInstance().InitBattleArrayData();
		FactionDataManager.GetInstance().GetFactionData().factionId = data4Player.factionId;
		// Tip flags are true for any non-zero value; the sign-up flag needs getHasGift above 0.
		HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.HotTipsEnum.FriendsTips, data4Player.hasInvitee == 0 ? false: true);

		HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.HotTipsEnum.FactionTips, data4Player.hasFactionTips == 0 ? false : true);
		HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.HotTipsEnum.FightTips, data4Player.hasNewFightReport == 0 ? false : true);
		SpriteSkillDataManager.GetInstance().SetSpriteSkill(data4Player.lingqiSkill);
		SpriteSkillDataManager.GetInstance().SetEquipedSpriteSkill(data4Player.equipLingqiSkill);
        HomeTipsManager.GetInstance().SetHasNewMsgFlag((int)HomeTipsManager.HotTipsEnum.SignUpTips,(data4Player.getHasGift > 0));
		playerDataManager.GetPlayerInfo().contribute = data4Player.contribute;
		playerDataManager.GetPlayerInfo().reputation = data4Player.reputation;
		playerDataManager.monthCardLeftDay = data4Player.monthCardLeftDay;
        PlayerDataManager.GetInstance().GetIllustrationHistory();
        SplendidActivityDataManager.GetInstance().RequestConfig();//CSSplendidActivityConfig
	}
	

	private void guildFinishCallBack()
	{
		// A current step with view id 0 and a guide prefab advances through view 3 and
		// nextGuide("Login"); otherwise the loading tip shows and the scene switches to home.
		GuideData gd = SQLiteDataManager.GetInstance().GetGuideData(MyApp.GetInstance().currGuideId);
		if(gd != null && gd.viewId == 0 && gd.guidePrefabId > 0)
		{
			GuideController.GetInstance().curViewId = 3;
			GuideController.GetInstance().nextGuide("Login");
		}
		else
		{
			NetDataRequestTip.showLoading();
			SceneSwitch.GetInstance().toHome();
		}
	}
}
