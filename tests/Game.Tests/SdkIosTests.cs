using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The iOS stores' SDKInit, SDKLogin, SDKPay and SDKOpenURL call functions linked into the app
// (DllImport "__Internal"), which do not exist here: their answers, the *4IOS callbacks that the
// native side sends back, are what is tested.
public class SdkIosTests : SdkTest
{
	// code, login reply; adapter | refused "0", then the reply | login request.
	static readonly string[][] stores = {
		new[] { "200", "1", "AppStoreSDKPlatform | True | {'debugAccount':null,'userName':null,'password':null,'mid':'0','token':null,'serverId':1,'platFormId':200}" },
		new[] { "201", "1#55#tk", "IOSXYSDKPlatform | False,True | {'platFormId':'201','serverId':1,'token':'tk','uid':'55'}" },
		new[] { "202", "1#ia#tk", "IAppleSDKPlatform | False,True | {'platFormId':'202','serverId':1,'token':'tk','uid':'ia'}" },
		new[] { "203", "1#tk", "KuaiYongSDKPlatform | False,True | {'platFormId':'203','serverId':1,'token':'tk'}" },
		new[] { "204", "1#tk", "IToolsSDKPlatform | False,True | {'platFormId':'204','serverId':1,'token':'tk'}" },
		new[] { "205", "1#hm#tk", "HaiMaIOSSDKPlatform | False,True | {'platFormId':'205','serverId':1,'token':'tk','uid':'hm'}" },
		new[] { "206", "1#tk", "PPSDKPlatform | False,True | {'platFormId':'206','serverId':1,'token':'tk','uid':null}" },
		new[] { "207", "1#i4#tk", "I4SDKPlatform | False,True | {'platFormId':'207','serverId':1,'token':'tk','uid':'i4'}" },
		new[] { "208", "1#u91#tk", "SDK91Platform | False,True | {'platFormId':'208','serverId':1,'token':'tk','uid':'u91'}" },
		new[] { "209", "1#tk#le", "Le8SDKPlatform | False,True | {'platFormId':'209','serverId':1,'token':'tk','uid':'le'}" },
	};

	[Fact]
	public void IosStoresAnswerThroughTheirCallbacks()
	{
		foreach (string[] store in stores)
		{
			BaseSDKPlatform sdk = Adapter(int.Parse(store[0]));
			// Whatever the native init answers counts as done.
			sdk.gameObject.SendMessage("InitCallback4IOS", "fail");
			Assert.Equal(new[] { true }, inits);
			inits.Clear();
			sdk.gameObject.SendMessage("SDKLoginCallback4IOS", "0");
			sdk.gameObject.SendMessage("SDKLoginCallback4IOS", store[1]);
			List<string> got = new List<string> { sdk.GetType().Name, string.Join(",", logins) };
			logins.Clear();
			string sent;
			Send<LoginData>(ENTER, "{'status':1}", sdk.SDKLoginGame, out sent);
			got.Add(sent);
			Assert.Equal(store[0] + " " + store[2], store[0] + " " + string.Join(" | ", got));
		}
		// 91 also takes a "True"/"False" init answer.
		Adapter(PlatformType.TYPE_IOS_91).gameObject.SendMessage("InitCallback", "False");
		Assert.Equal(new[] { false }, inits);
	}

	[Fact]
	public void IosPayAnswersAndExit()
	{
		// The store's answer is handed on as it came.
		BaseSDKPlatform sdk = Adapter(PlatformType.TYPE_IOS_PP);
		sdk.gameObject.SendMessage("SDKPayCallback4IOS", "cancel");
		Assert.Equal(new object[] { "cancel" }, pays);

		// The App Store: status 1 with the product and its receipt is paid, anything else is not.
		pays.Clear();
		sdk = Adapter(PlatformType.TYPE_IOS_APPSTROE);
		sdk.gameObject.SendMessage("SDKPayCallback4IOS", "0#stone6");
		Assert.Null(MyApp.GetInstance().appKey);
		sdk.gameObject.SendMessage("SDKPayCallback4IOS", "1#stone6#R1");
		Assert.Equal(new object[] { "false", "true" }, pays);
		Assert.Equal("stone6#R1", MyApp.GetInstance().appKey);

		// The store's exit goes back to the login level.
		SetPlayer();
		sdk.gameObject.SendMessage("SDKExitCallback4IOS", "");
		Engine.Step();
		Assert.Equal(SceneSwitch.LOGIN_LEVEL, Application.loadedLevelName);
		Assert.Null(PlayerDataManager.GetInstance().GetPlayerInfo());
	}
}
