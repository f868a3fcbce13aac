using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the SDK tests: the first scene (its login stops at the hidden local config), the saved
/// server 1 "S1", ConnectionManager connected to the server stand-in as the access button does,
/// and the login screen's listeners on each adapter a new factory picks. The stores' native side
/// is not rebuilt: its answers are the tests' own SendMessage calls, as UnitySendMessage makes them.
/// </summary>
public abstract class SdkTest : ServerTest
{
	protected const string ENTER = "connector.entryHandler.enter";
	const string ACTIVITY = "com.unity3d.player.UnityPlayer.currentActivity.";
	protected readonly List<bool> inits = new List<bool>(), logins = new List<bool>();
	protected readonly List<object> pays = new List<object>();

	protected SdkTest()
	{
		PersistentRoot.StartScene();
		Connect();
		PlayerPrefsManager.GetInstance().GetData();
		PlayerPrefsManager.GetInstance().playerData.serverId = 1;
		PlayerPrefsManager.GetInstance().playerData.servername = "S1";
	}

	/// <summary>The adapter that a new factory picks for code (a fresh MyApp), with the listeners set.</summary>
	protected BaseSDKPlatform Adapter(int code)
	{
		GlobalConfig.loginPlatform = code;
		MyApp.myApp = null;
		BaseSDKPlatform sdk = new GameObject("SDKPlatformFactory").AddComponent<SDKPlatformFactory>().GetSDKPlatform();
		if (sdk != null)
		{
			sdk.initFinishCallBack = inits.Add;
			sdk.loginFinishCallBack = logins.Add;
			sdk.rechargeFinishCallback = pays.Add;
		}
		Native();
		return sdk;
	}

	/// <summary>The calls made on the Android activity since the last look, as "method(args)".</summary>
	protected static string Native()
	{
		lock (AndroidJavaObject.calls)
		{
			string[] got = AndroidJavaObject.calls.Where(c => c.StartsWith(ACTIVITY)).Select(c => c.Substring(ACTIVITY.Length)).ToArray();
			AndroidJavaObject.calls.Clear();
			return string.Join(" ", got);
		}
	}

	/// <summary>The player the server's login reply would have set.</summary>
	protected static void SetPlayer()
	{
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 1001, userId = "u1", nickname = "Nick", level = 30, vipLevel = 2, soulStone = 50 });
	}

	/// <summary>The pay data a recharge view hands to SDKPay for the order made by createOrder.</summary>
	protected static JsonData PayParam()
	{
		return JsonMapper.ToObject("{\"orderNo\":\"NO1\",\"productPrice\":\"6\",\"productName\":\"Stone\",\"productId\":\"p1\",\"notifyUrl\":\"notify\",\"privateKey\":\"key\",\"platformOrderNo\":\"PO1\",\"sign\":\"sg\"}");
	}

	/// <summary>
	/// Makes the request with the route answered by data (' for "); returns what its callback got and,
	/// in sent, the body the server got without the device and signature keys.
	/// </summary>
	protected CommonResult<T> Send<T>(string route, string data, Action<EventDispatcher.EventCallback> call, out string sent)
	{
		server.SetReply(route, Reply(data));
		EventBase got = null;
		call(eb => got = eb);
		Received m = server.WaitFor(route);
		Assert.NotNull(m);
		sent = Regex.Replace(m.Json, "\"(device|deviceName|deviceOS|random|mm)\":(\"[^\"]*\"|null),?", "").Replace(",}", "}").Replace('"', '\'');
		Assert.True(Wait(() => got != null));
		Assert.Equal(route, got.eventName);
		return Assert.IsType<CommonResult<T>>(got.eventValue);
	}
}
