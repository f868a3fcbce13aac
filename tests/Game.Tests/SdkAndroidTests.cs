/*
 * Drives each Android store adapter that SDKPlatformFactory picks for a platform code through
 * init, login, the login-game request and pay, and compares what each step produced with that
 * store's table row. The native side is played by the test: Native reads the calls recorded on the
 * Android activity, and SendMessage on the adapter's object delivers the answers the native SDK
 * would send. The listeners that Adapter sets fill the shared inits, logins and pays lists, so
 * each step clears the list it checked before the next store runs. Further tests cover the role
 * sent on entering the game, exit and logout, codes with no adapter, and the account change.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SdkAndroidTests : SdkTest
{
	// code, login reply; then what each step gave: adapter | native init (">": waits for the native
	// InitCallback) | native login | refused "false", then the reply | login request | native pay.
	static readonly string[][] stores = {
		new[] { "4", "true#sid1", "UCSDKPlatform | gotoInit()> | gotoLogin() | False,True | {'sid':'sid1','platFormId':'4','serverId':1} | gotoPay(1001, Nick, 6, NO1)" },
		new[] { "101", "true*ku*1400*tk", "KuGouSDKPlatform |  | gotoLogin() | False,True | {'username':'ku','logintime':'1400','serverId':1,'platFormId':'101','token':'tk'} | gotoPay(6, NO1)" },
		new[] { "102", "true#tk", "SDK360Platform |  | gotoLogin() | False,True | {'platFormId':'102','serverId':1,'token':'tk'} | gotoPay(tk, u1, 6, Stone, p1, notify, Nick, 1001, NO1)" },
		new[] { "1021", "true*tk", "SDK360SubPlatform |  | gotoLogin() | False,True | {'platFormId':'1021','serverId':1,'token':'tk'} | gotoPay(tk, u1, 6, Stone, p1, notify, Nick, 1001, NO1)" },
		new[] { "103", "true#tk", "HuaWeiSDKPlatform | gotoInit()> | gotoLogin() | False,True | {'platFormId':'103','serverId':1,'token':'tk'} | gotoPay(Stone, 6, Stone, NO1, key)" },
		new[] { "104", "true*wd*tk", "WanDouJiaSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'104','serverId':1,'token':'tk','uid':'wd'} | gotoPay(Stone, 6, NO1)" },
		new[] { "105", "true*tk", "BaiDuSDKPlatform | gotoInit() |  | False,True | {'platFormId':'105','serverId':1,'token':'tk'} | gotoPay(Stone, 6, NO1)" },
		new[] { "106", "true*xm*tk", "XiaoMiSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'106','serverId':1,'token':'tk','uid':'xm'} | gotoPay(6, NO1)" },
		new[] { "107", "true*dl*tk", "DangLeSDKPlatform | gotoInit()> | gotoLogin() | False,True | {'platFormId':'107','serverId':1,'token':'tk','uid':'dl'} | gotoPay(Stone, Stone, 6, NO1, 卡牌当乐服, Nick)" },
		new[] { "108", "true&op&tk", "SDKOppoPlatform |  | gotoLogin() | False,True | {'platFormId':'108','serverId':1,'token':'tk','uid':'op'} | gotoPay(NO1, NO1, 6, Stone, notify)" },
		new[] { "109", "true*az*tk", "AnZhiSDKPlatform | gotoInit() |  | False,True | {'platFormId':'109','serverId':1,'token':'tk','uid':'az'} | gotoPay(Stone, NO1, 6)" },
		new[] { "110", "true*mm*tk", "MuMayiSDKPlatform | gotoInit() |  | False,True | {'platFormId':'110','serverId':1,'token':'tk','uid':'mm'} | gotoPay(Stone, 6, NO1, 1, Nick, 30)" },
		new[] { "111", "true*mz*tk", "MeiZuSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'111','serverId':1,'token':'tk','uid':'mz'} | gotoPay(NO1, 6, p1, Stone, mz, sg, md5)" },
		new[] { "112", "true*u4*tk", "SDK4399Platform | gotoInit() |  | False,True | {'platFormId':'112','serverId':1,'token':'tk','uid':'u4'} | gotoPay(Stone, 6, Stone, NO1)" },
		new[] { "113", "true*tk", "YingYongHuiSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'113','serverId':1,'token':'tk'} | gotoPay(6, NO1, p1)" },
		new[] { "114", "am&tk", "SDKAmigoPlatform |  | gotoLogin() | False,True | {'platFormId':'114','serverId':1,'token':'tk','uid':'am'} | gotoPay(YOUR_AMIGO_API_KEY, NO1, key)" },
		new[] { "115", "true*tk", "VivoSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'115','serverId':1,'token':'tk'} | gotoPay(PO1, key, Stone, Stone, 6, NO1)" },
		new[] { "116", "true*tk", "KuPaiSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'116','serverId':1,'token':'tk'} | gotoPay(tk, u1, p1, 6, NO1, Nick)" },
		new[] { "117", "true*tk", "LenovoSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'117','serverId':1,'token':'tk'} | gotoPay(NO1, 6, p1, key)" },
		new[] { "118", "true*mg", "MiGuSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'118','serverId':1,'token':'','uid':'mg'} | gotoPay(p1, NO1, Stone, 6)" },
		new[] { "119", "true&kp&tk&dt&im&r1&sg&ck", "KaoPuSDKPlatform | gotoInit()> | gotoLogin() | False,True | {'platFormId':'119','serverId':1,'token':'tk','uid':'kp','devicetype':'dt','imei':'im','sign':'sg','r':'r1','channelkey':'ck'} | gotoPay(NO1, 6, Stone, 1001, 1)" },
		new[] { "120", "true&tk", "KuaiWanSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'120','serverId':1,'token':'tk'} | gotoPay(tk, 1, 6, Stone, NO1, p1)" },
		new[] { "125", "true*ht*tk*ac*as", "HTCSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'125','serverId':1,'token':'tk','uid':'ht','account':'ac','sign':'as'} | gotoPay(tk, ht, NO1, 6, p1, Stone, notify, key)" },
		new[] { "126", "true*tk", "AiYouXiSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'126','serverId':1,'token':'tk'} | gotoPay(6, NO1, Stone)" },
		new[] { "127", "true*hm*tk", "HaiMaSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'127','serverId':1,'token':'tk','uid':'hm'} | gotoPay(Stone, 6, NO1)" },
		new[] { "128", "true*tk*mt", "MeiTuSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'128','serverId':1,'token':'tk','uid':'mt'} | gotoPay(Stone, 6, NO1)" },
		new[] { "129", "true~qq~qtk", "YingYongBaoSDKPlatform | gotoInit() |  | False,True | {'platFormId':'1291','serverId':1,'qq':'qtk'} | gotoPay(null, 6, NO1)" },
		new[] { "130", "true*tk", "KuaiYongAndroidSDKPlatform |  | gotoLogin() | False,True | {'platFormId':'130','serverId':1,'token':'tk'} | gotoPay(u1, NO1, Stone, p1, 6)" },
	};

	[Fact]
	public void StoresInitLogInAndPayThroughTheFactory()
	{
		// Pay and login-game steps read the player's id, name and level, so the player must exist
		// before any adapter runs.
		SetPlayer();
		foreach (string[] store in stores)
		{
			// Adapter sets the code, drops MyApp and asks a new factory, so no store inherits the
			// previous store's state; it also drains Native, so only this store's calls are read
			// below.
			BaseSDKPlatform sdk = Adapter(int.Parse(store[0]));
			List<string> got = new List<string> { sdk.GetType().Name };
			sdk.SDKInit();
			string init = Native();
			// An empty inits list means SDKInit did not report by itself and the adapter waits for
			// the native InitCallback; the test sends it and marks the column with ">", e.g. UC's
			// "gotoInit()>", while Baidu's plain "gotoInit()" reported at once.
			if (inits.Count == 0)
			{
				sdk.gameObject.SendMessage("InitCallback", "true");
				init += ">";
			}
			// Exactly one successful init must be reported per store, whichever way it came.
			Assert.Equal(new[] { true }, inits);
			inits.Clear();
			got.Add(init);
			sdk.SDKLogin();
			got.Add(Native());

			// A refused "false" comes first, then the row's reply; logins must read "False,True",
			// so the refusal is reported and the listener survives for the retry.
			sdk.gameObject.SendMessage("SDKLoginCallBack", "false");
			sdk.gameObject.SendMessage("SDKLoginCallBack", store[1]);
			got.Add(string.Join(",", logins));
			logins.Clear();
			// After the successful reply the adapter has dropped its login listener, so a later
			// login callback is not reported again.
			Assert.Null(sdk.loginFinishCallBack);

			string sent;
			// Send answers ENTER with status 1 and gives back the body SDKLoginGame sent, with
			// device and signature keys removed and " written as '; that body is the row's
			// login-request column.
			Assert.Equal(1, Send<LoginData>(ENTER, "{'status':1}", sdk.SDKLoginGame, out sent).data.status);
			got.Add(sent);
			// PayParam holds order NO1, price 6, product Stone, id p1, notify, key and PO1, so
			// each row's gotoPay shows which fields that store passes on, e.g. KuGou only price
			// and order: gotoPay(6, NO1).
			sdk.SDKPay(PayParam());
			got.Add(Native());
			// Prefixing both sides with the code makes a failing assert name the store whose row
			// differs.
			Assert.Equal(store[0] + " " + store[2], store[0] + " " + string.Join(" | ", got));
		}
		// No store answered a payment: none is reported.
		Engine.RunFrames(3);
		// No SDKPayCallBack was sent, so even after further frames nothing reaches pays.
		Assert.Empty(pays);

		// YingYongBao waits for the QQ or WeChat button, whose name goes with the login; a WeChat
		// login is sent as 1292.
		BaseSDKPlatform yyb = Adapter(PlatformType.TYPE_YINGYONGBAO);
		// The button's name goes to the native gotoLogin as its argument.
		yyb.SDKLogin("weixinBtn");
		Assert.Equal("gotoLogin(weixinBtn)", Native());
		// One successful init has been reported although SDKInit was not called on this adapter.
		Assert.Equal(new[] { true }, inits);
		yyb.gameObject.SendMessage("SDKLoginCallBack", "true~wx~wtk");
		string wx;
		Send<LoginData>(ENTER, "{'status':1}", yyb.SDKLoginGame, out wx);
		// The "wx" part of the reply picks 1292, while the token still goes under 'qq'; the
		// table's "true~qq~qtk" gave 1291.
		Assert.Equal("{'platFormId':'1292','serverId':1,'qq':'wtk'}", wx);
	}

	[Fact]
	public void UcLoginEntersTheGameAndSubmitsTheRole()
	{
		BaseSDKPlatform sdk = Adapter(PlatformType.TYPE_UC);
		sdk.SDKInit();
		sdk.gameObject.SendMessage("InitCallback", "false");
		sdk.gameObject.SendMessage("InitCallback", "true");
		// A failed native init is reported as false and does not block the later true; both arrive
		// in order.
		Assert.Equal(new[] { false, true }, inits);
		sdk.SDKLogin();
		// A refused login tells the player, and the listener stays for the retry.
		sdk.gameObject.SendMessage("SDKLoginCallBack", "false#sid9");
		// The step lets the tip appear before its label is read.
		Engine.Step();
		Assert.Equal("登录失败", PublicGameObject.publicGameObj.GetComponentInChildren<MsgTipsItem>().label.text);
		sdk.gameObject.SendMessage("SDKLoginCallBack", "true#sid9");
		Assert.Equal(new[] { false, true }, logins);
		// The retry after the refused login made no second native gotoLogin.
		Assert.Equal("gotoInit() gotoLogin()", Native());

		// The access button's login: LoginController sends the adapter's own request; the player of
		// the reply enters the game and goes to the store as the role.
		LoginController login = new GameObject("Login").AddComponent<LoginController>();
		// The frame lets the new LoginController start before its login is called.
		Engine.Step();
		// The reply's player (1001, Nick, level 30) is what the adapter later submits as the role.
		server.SetReply(ENTER, "{\"code\":\"200\",\"data\":{\"status\":1,\"token\":\"\",\"player\":{\"playerId\":1001,\"nickname\":\"Nick\",\"level\":30}}}");
		login.LoginServerByPriviviaAccount("", "");
		// The body carries sid9 from the accepted UC reply, with code 4 and server 1.
		Assert.Contains("\"sid\":\"sid9\",\"platFormId\":\"4\",\"serverId\":1", server.WaitFor(ENTER).Json);
		// The reply is handled over later frames, so the test waits for the role call to appear.
		Assert.True(Wait(() => AndroidJavaObject.calls.Any(c => c.Contains("getEnterGameStatics"))));
		// Arguments are player id, nickname, level, server id and server name.
		Assert.Equal("getEnterGameStatics(1001, Nick, 30, 1, S1)", Native());
	}

	// code: the role sent on entering the game | native exit | native logout (the setting screen's
	// back to login).
	static readonly string[] exits = {
		"4 getEnterGameStatics(1001, Nick, 30, 1, S1) | quitGame() | ",
		"101 getEnterGameStatics() |  | ",
		"102  | quitGame() | ",
		"1021  | quitGame() | ",
		"103 getEnterGameStatics(Nick, 30, 1, S1) |  | ",
		"105  |  | ",
		"107  | quitGame() | ",
		"108 extendInfoSubmit(YOUR_OPPO_GAME_ID, 1, Nick, 30) | quitGame() | ",
		"109  | quitGame() | ",
		"117  | quitGame() | ",
		"118  | quitGame() | ",
		"119 getEnterGameStatics(S1, Nick, 1001, 30) |  | ",
		"120 getEnterGameStatics(1) |  | ",
		"126  | quitGame() | ",
		"130 getEnterGameStatics(3, 1001, Nick, 30, 50, 2, , S1, 1) | getEnterGameStatics(4, 1001, Nick, 30, 50, 2, , S1, 1) quitGame() | getEnterGameStatics(4, 1001, Nick, 30, 50, 2, , S1, 1) logout()",
	};

	[Fact]
	public void StoresGetTheRoleAndQuitOrAskFirst()
	{
		SetPlayer();
		List<string> got = new List<string>();
		foreach (string line in exits)
		{
			// Each exits line starts with its code, up to the first space.
			string code = line.Substring(0, line.IndexOf(' '));
			BaseSDKPlatform sdk = Adapter(int.Parse(code));
			// The player JSON comes from the player SetPlayer set.
			sdk.enterGameCallSkdMethod(GameUtils.GetPlayerInfoJson());
			string enter = Native();
			sdk.ExitGame();
			string exit = Native();
			// For 130 and 105 the third column comes from PopExitView: 130 sends the role again
			// with 4 and calls logout, 105 makes no native call but opens the back-to-login window
			// checked below.
			if (code == "130" || code == "105")
				sdk.PopExitView();
			got.Add(code + " " + enter + " | " + exit + " | " + Native());
		}
		// Comparing the whole list shows every differing row in one failure.
		Assert.Equal(exits, got);
		// No store's exit quits the engine directly; quitting waits for an alert or a native
		// answer.
		Assert.False(Engine.quitRequested);

		// MiGu's native music switch turns music and effects off (1) or on (0) and saves them.
		PlayerPrefsData prefs = PlayerPrefsManager.GetInstance().playerData;
		BaseSDKPlatform migu = Adapter(PlatformType.TYPE_MIGU);
		// "false" saves music and effects as 1, "true" as 0, both to the saved GameData.
		migu.gameObject.SendMessage("SDKMusicCallBack", "false");
		Assert.Contains("\"isPlayMusic\":1,\"isPlayEffect\":1", PlayerPrefs.GetString("GameData"));
		migu.gameObject.SendMessage("SDKMusicCallBack", "true");
		Assert.True(prefs.isPlayMusic == 0 && prefs.isPlayEffect == 0);
		Assert.Contains("\"isPlayMusic\":0,\"isPlayEffect\":0", PlayerPrefs.GetString("GameData"));

		// The base asks first: one alert for each of 101, 103, 105, 119 and 120; the base logout
		// (105) opened the setting screen's back-to-login window.
		Assert.NotNull(GameObject.Find("SettingMenuToLogin(Clone)"));
		// Under the newer back-to-login popup, the alert's mask waits hidden.
		ConfirmWindow alert = PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true)[0];
		Assert.Equal("是否退出游戏！", alert.msgLabel.text);
		// Cancelling this alert leaves the engine running.
		Click(alert.cancelBtn);
		Engine.Step();
		Assert.False(Engine.quitRequested);
		// Confirming the other alert is what requests the quit.
		alert = PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true).Single(w => w != alert);
		Click(alert.confirmBtn);
		Assert.True(Engine.quitRequested);

		// 360 quits when its native exit answers.
		Engine.quitRequested = false;
		// The 360 adapter quits on its native answer without any alert.
		Adapter(PlatformType.TYPE_360).gameObject.SendMessage("QuitGameCallBack", "");
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void NoAdapterCodesAndTheAccountChange()
	{
		// Codes with no adapter: the login goes on without an SDK.
		foreach (int code in new[] { 2, 3, 6, 7, 100, 1291, 1292 })
			Assert.Null(Adapter(code));

		// The debug adapter's login (LoginTests) aside: the factory keeps its adapter; the own-account
		// screen's change makes its account the user (an empty one keeps the last), reporting no login.
		BaseSDKPlatform sdk = Adapter(PlatformType.TYPE_DEBUG);
		// Changing the code after creation does not change the answer: the factory keeps returning
		// the adapter it already made.
		GlobalConfig.loginPlatform = PlatformType.TYPE_UC;
		Assert.Same(sdk, SDKPlatformFactory.GetInstance().GetSDKPlatform());
		sdk.SDKLoginCallBack("other");
		// The empty name leaves "other" as the user, and neither call reports a login.
		sdk.SDKLoginCallBack("");
		Assert.Equal("other", MyApp.GetInstance().userName);
		Assert.Empty(logins);

		// The store's account change: back to the login level with the player's data dropped.
		SetPlayer();
		sdk.ChangeAccountCallBack();
		// The step lets the scene change run; it ends at the login level with player data cleared
		// and the shared PublicGameObject destroyed.
		Engine.Step();
		Assert.Equal(SceneSwitch.LOGIN_LEVEL, Application.loadedLevelName);
		Assert.Null(PlayerDataManager.GetInstance().GetPlayerInfo());
		Assert.True(PublicGameObject.publicGameObj == null);
	}
}
