/*
 * Tests the older per-store bridge components that are added to scene objects directly instead of
 * picked by the factory, and UnityCallJava's routing of Java calls. Each bridge hands its login
 * and recharge results to its own delegate fields, which the test sets and counts across bridges,
 * so the login count keeps rising from one bridge to the next. UC's SDK calls are checked in Log,
 * while the other bridges' activity calls are read through Native in one string at the end of each
 * test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The old bridges that stand beside the factory's adapters, put on objects as their scene would.
public class SdkBridgeTests : SdkTest
{
	[Fact]
	public void OldLoginBridgesLogInAndPay()
	{
		// Without a network the bridge only offers to quit.
		Engine.internetReachability = NetworkReachability.NotReachable;
		new GameObject("KDPlatform").AddComponent<KDPlatform>();
		ConfirmWindow alert = PublicGameObject.publicGameObj.GetComponentInChildren<ConfirmWindow>();
		Assert.Equal("无法连接到网络，请查看网络设置！", alert.msgLabel.text);
		Click(alert.confirmBtn);
		Assert.True(Engine.quitRequested);
		Engine.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;

		// UC and KD look up the scene's shown UCBtn, hide it, and take its click.
		LoginManagerController loginStart = Object.FindObjectOfType<LoginManagerController>();
		GameObject ucBtn = loginStart.ucBtn;
		ucBtn.SetActive(true);
		UCPlatform uc = new GameObject("UCPlatform").AddComponent<UCPlatform>();
		Assert.False(ucBtn.activeSelf);
		Assert.Contains("UCGameSdk.initSDK(", Log);
		loginStart.enabled = false;
		uc.InitCallback();
		Assert.True(loginStart.enabled);
		Click(ucBtn);
		Assert.True(ucBtn.activeSelf);
		Assert.Contains("UCGameSdk.login(False, )", Log);
		int logins = 0;
		uc.callLoginBack = () => logins++;
		// The login result stores the sid and hides the button once more.
		uc.LoginResult("sid7");
		Assert.Equal("sid7", MyApp.GetInstance().sid);
		Assert.False(ucBtn.activeSelf);
		uc.SubmitExtendData("1001", "30", "Nick", "1", "S1");
		Assert.Contains("UCGameSdk.submitExtendData(loginGameRole, {\"roleId\":\"1001\",\"roleName\":\"Nick\",\"roleLevel\":\"30\",\"zoneId\":\"1\",\"zoneName\":\"S1\"})", Log);
		bool? paid = null;
		uc.rechargeCallback = ok => paid = ok;
		uc.GotoUCPay("Stone", "NO1", 6f);
		Assert.Contains("UCGameSdk.pay(False, 6, 0, , , , NO1, NO1, )", Log);
		// Starting the pay reports nothing; the result comes only with RechargeUCCallback.
		Assert.Null(paid);
		uc.RechargeUCCallback(true);
		Assert.True(paid);

		ucBtn.SetActive(true);
		KDPlatform kd = new GameObject("KDPlatform").AddComponent<KDPlatform>();
		Click(ucBtn);
		kd.callLoginBack = () => logins++;
		kd.LoginResult("false");
		// The refused reply does not count, the accepted one does: 1 login from UC plus 1 makes 2.
		// Its * parts give sid, user name and login time, and the name is also saved under
		// KDUserName.
		kd.LoginResult("true*ksid*kd*1400");
		Assert.Equal(2, logins);
		Assert.Equal("kd", PlayerPrefs.GetString("KDUserName"));
		Assert.Equal("ksid kd 1400", MyApp.GetInstance().sid + " " + MyApp.GetInstance().userName + " " + MyApp.GetInstance().loginTime);
		SetPlayer();
		kd.rechargeCallback = ok => paid = ok;
		kd.GotoKDPay("Stone", "NO1", 6f);
		kd.RechargeKDCallback("false");
		// A "false" answer reaches the delegate as not paid.
		Assert.False(paid);

		// KuGou's button is given in the inspector; the native side shows it.
		GameObject kugouObj = new GameObject("KuGouPlatform");
		// The object is inactive while the component is added, so ucBtn is set before the
		// component wakes, as the inspector would set it.
		kugouObj.SetActive(false);
		KuGouPlatform kugou = kugouObj.AddComponent<KuGouPlatform>();
		kugou.ucBtn = new GameObject("KuGouBtn");
		kugouObj.SetActive(true);
		kugou.ShowLoginBtn("true");
		Assert.True(kugou.ucBtn.activeSelf);
		Click(kugou.ucBtn);
		kugou.callLoginBack = () => logins++;
		// The third counted login; its * parts give user name kg, login time 1500 and token tk.
		kugou.LoginResult("true*kg*1500*tk");
		Assert.Equal(3, logins);
		Assert.Equal("kg 1500 tk", MyApp.GetInstance().userName + " " + MyApp.GetInstance().loginTime + " " + MyApp.GetInstance().token);
		kugou.rechargeCallback = ok => paid = ok;
		kugou.GotoKugouPay("Stone", "NO1", 6f);
		kugou.RechargeKuGouCallback("true");
		Assert.True(paid);
		// KD's pay carries player 1001 from SetPlayer; UC's calls are absent because they went to
		// Log.
		Assert.Equal("gotoLogin() gotoPay(1001, 6, 1, Stone, Stone, NO1) gotoLogin() gotoPay(6, NO1)", Native());
	}

	[Fact]
	public void DangLeAlipayAndJavaCalls()
	{
		DCNPlatform dcn = new GameObject("DCNPlatform").AddComponent<DCNPlatform>();
		int logins = 0;
		dcn.loginDCNCallBack = () => logins++;
		dcn.DCNLogin();
		// The reply is split on * with quoted fields: mid 123 is parsed, the platform is set to
		// DL, and mid and token are saved as account and password.
		dcn.SendMessage("LoginDCN", "dl*\"name\"*\"123\"*\"tk\"*\"nick\"");
		Assert.Equal(1, logins);
		Assert.Equal(123, MyApp.GetInstance().mid);
		Assert.Equal(PlatformType.TYPE_DL, GlobalConfig.loginPlatform);
		Assert.Equal("123 tk", PlayerPrefsManager.GetInstance().playerData.account + " " + PlayerPrefsManager.GetInstance().playerData.password);
		bool? paid = null;
		dcn.rechargeDCNCallBack = ok => paid = ok;
		dcn.GotoDcnPay("Stone", "NO1", 6);
		dcn.SendMessage("RechargeDcnCallback", "true");
		Assert.True(paid);

		ZFBPlatform zfb = new GameObject("ZFBPlatform").AddComponent<ZFBPlatform>();
		paid = null;
		zfb.rechargeZFBCallBack = ok => paid = ok;
		zfb.GotoZFBPay("NO1", "ext", 6);
		Assert.Null(paid);
		zfb.SendMessage("RechargeZFBCallback", "TRUE");
		// The answer "TRUE" is reported as not paid.
		Assert.False(paid);
		Assert.Equal("loginWithDCN() gotoDcnPay(, Stone, NO1, 6) gotoZFBPay(, NO1, ext, 6)", Native());

		// On the player's current activity, and static calls on the player's class unless a class name comes first.
		UnityCallJava.callSdkApi("cardNotice", 1);
		UnityCallJava.callStaticSdkApi("shenShiMan");
		UnityCallJava.callStaticSdkApi("shareCardPic", "com.x.Share", "p");
		Assert.Equal(new[] { "com.unity3d.player.UnityPlayer.GetStatic(currentActivity)", "com.unity3d.player.UnityPlayer.currentActivity.cardNotice(1)", "com.unity3d.player.UnityPlayer.shenShiMan()", "com.x.Share.shareCardPic(p)" }, AndroidJavaObject.calls);
	}
}
