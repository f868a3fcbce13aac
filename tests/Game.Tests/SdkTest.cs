using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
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
public abstract class SdkTest : GameTest
{
	protected const string ENTER = "connector.entryHandler.enter";
	const string ACTIVITY = "com.unity3d.player.UnityPlayer.currentActivity.";
	protected readonly Server server = new Server("{}");
	protected readonly List<bool> inits = new List<bool>(), logins = new List<bool>();
	protected readonly List<object> pays = new List<object>();

	protected SdkTest()
	{
		server.Start();
		File.WriteAllText(Path.Combine(Engine.streamingAssetsPath, "Config_Local.txt"), "encoded");
		FirstScene.Build();
		Engine.Step();
		ServerList.Serverlists.Add(new ServerInfo { serverId = 1, name = "S1", host = "127.0.0.1", port = server.Port, status = ServerStatusType.OPEN });
		PlayerPrefsManager.GetInstance().GetData();
		PlayerPrefsManager.GetInstance().playerData.serverId = 1;
		PlayerPrefsManager.GetInstance().playerData.servername = "S1";
		ConnectionManager.GetInstance().SetServerNumber(1, true);
		bool? ok = null;
		ConnectionManager.GetInstance().Connect(r => ok = r);
		Assert.True(SpinWait.SpinUntil(() => ok != null, 3000) && ok.Value);
	}

	public override void Dispose()
	{
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		server.Dispose();
		base.Dispose();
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

	protected static bool Frames(Func<bool> cond)
	{
		return Engine.RunUntil(() => { if (cond()) return true; Thread.Sleep(2); return false; }, 2500);
	}

	/// <summary>
	/// Makes the request with the route answered by data (' for "); returns what its callback got and,
	/// in sent, the body the server got without the device and signature keys.
	/// </summary>
	protected CommonResult<T> Send<T>(string route, string data, Action<EventDispatcher.EventCallback> call, out string sent)
	{
		server.SetReply(route, ("{'code':'200','data':" + data + "}").Replace('\'', '"'));
		EventBase got = null;
		call(eb => got = eb);
		Received m = server.WaitFor(route);
		Assert.NotNull(m);
		sent = Regex.Replace(m.Json, "\"(device|deviceName|deviceOS|random|mm)\":(\"[^\"]*\"|null),?", "").Replace(",}", "}").Replace('"', '\'');
		Assert.True(Frames(() => got != null));
		Assert.Equal(route, got.eventName);
		return Assert.IsType<CommonResult<T>>(got.eventValue);
	}
}
