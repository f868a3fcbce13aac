using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the login tests: the first scene against the game server stand-in (its HTTP side at
/// res.example and www.teldalor.example), begun behind the hidden config as LoadUrlConfig would.
/// </summary>
public abstract class LoginFlow : ServerTest
{
	protected List<string> tips;
	protected string docs { get { return Engine.persistentDataPath; } }

	/// <param name="data">The stand-in's data file; its files are under dir/http.</param>
	protected LoginFlow(string data = "{}") : base(data)
	{
		// Static lists that outlive a scene in the game but not a test.
		PropDataManager.GetInstance().ClearAll();
		PillDataManager.GetInstance().ClearAll();
		Engine.hostMap["res.example"] = Engine.hostMap["www.teldalor.example"] = "127.0.0.1:" + server.HttpPort;
		Write(Engine.streamingAssetsPath + "/Config_Local.txt", "encoded");
		Write(Engine.streamingAssetsPath + "/AssetBundle/BundleConfig.txt", "[]");
		foreach (string f in new[] { "Monster", "Battle", "Player" })
			Write(docs + "/BattleDemo/BattleDemo" + f + "Data.txt", "{}");
		// The prefab holds its server list scroll view inside a panel of its own.
		GameObject panel = (GameObject)Resources.Load("Prefab/Login/LoginAccessPanel");
		panel.GetComponent<LoginAccessView>().scrollView.transform.parent = panel.transform.Find("serverList");
		((GameObject)Resources.Load("Prefab/Login/TeldalorAccountView")).GetComponent<LoginPriviviaView>();
	}

	public override void Dispose()
	{
		Engine.hostMap.Remove("res.example");
		Engine.hostMap.Remove("www.teldalor.example");
		base.Dispose();
	}

	protected static void Write(string path, string text)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
	}

	/// <summary>What InitData4Player reads: the level-gift tiers (constants row 21) and sutra 2001.</summary>
	protected static readonly string[] LoginDb = {
		"CREATE TABLE constants (ID INTEGER, fieldValue TEXT, fileldValueType INTEGER)",
		"INSERT INTO constants VALUES (21, '5_1|10_2', 4)",
		"CREATE TABLE Sutra (symbol INTEGER, name TEXT)",
		"INSERT INTO Sutra VALUES (2001, 'S')" };

	/// <summary>Resources already in the documents folder at this version: only the database.</summary>
	protected void Unpacked(string version)
	{
		Write(docs + "/version.txt", version);
		ConfigDb.Write(docs, LoginDb);
	}

	/// <summary>Servers (id, status) on the stand-in's own port, as queryAreaList replies.</summary>
	protected void Servers(params int[] idAndStatus)
	{
		var list = new List<string>();
		for (int i = 0; i < idAndStatus.Length; i += 2)
			list.Add("{\"serverId\":" + idAndStatus[i] + ",\"name\":\"S" + idAndStatus[i] + "\",\"host\":\"127.0.0.1\",\"port\":" + server.Port
				+ ",\"status\":" + idAndStatus[i + 1] + ",\"openTime\":\"2026-03-04 10:00:00\"}");
		server.SetReply("area.areaHandler.queryAreaList", "{\"code\":\"200\",\"data\":[" + string.Join(",", list) + "]}");
	}

	/// <summary>
	/// Loads the first scene (its own start stops at the hidden local config), sets what the local
	/// and remote config would, and goes on from CheckNewVersion.
	/// </summary>
	protected LoginManagerController Begin(string serverVersion, int platform = 2, string titleLabel = null)
	{
		FirstScene.RegisterScenes();
		Application.LoadLevel(SceneSwitch.LOGIN_LEVEL);
		Engine.RunFrames(3);
		Assert.Contains("NotSupportedException", Log);
		tips = CatchTips();

		GlobalConfig.loginPlatform = platform;
		GlobalConfig.ResVersion = serverVersion;
		GlobalConfig.ResUrl = "http://res.example/res";
		GlobalConfig.updateurl = "http://res.example/update";
		GlobalConfig.KEY = "key";
		ServerListServer.ROOT_HOST = "127.0.0.1";
		ServerListServer.ROOT_POST = server.Port;
		ServerListServer.ROOT_SERVER_INDEX = 1;
		ServerListServer.SERVER_TYPE = "1";
		LoginManagerController login = GameObject.Find("UI Root (2D)/UI/LoginStart").GetComponent<LoginManagerController>();
		login.configData = new Config { version = serverVersion, titleLabel = titleLabel, newMessage = "news" };
		typeof(LoginManagerController).GetMethod("CheckNewVersion", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, null);
		return login;
	}

	/// <summary>The login's player data: two cards, a prop, a pill, a sutra, a fusion, a line-up, a form.</summary>
	protected const string GetPlayer = "{\"code\":\"200\",\"data\":{\"cards\":[{\"cardId\":11,\"symbol\":1001,\"level\":5},{\"cardId\":12,\"symbol\":1002}],"
		+ "\"props\":[{\"symbol\":30001,\"count\":3}],\"pills\":[{\"slotNo\":2,\"propsSymbol\":40001,\"level\":1}],"
		+ "\"sutras\":[{\"sutraId\":21,\"symbol\":2001}],\"fusions\":[{\"symbol\":50001,\"count\":4}],"
		+ "\"orderedBattleArray\":[{\"slotNo\":1,\"cardId\":11,\"weapon\":21}],\"forms\":[{\"symbol\":601,\"type\":1}],"
		+ "\"knapsack\":{\"cardTotal\":100},\"taskReward\":{\"score\":7},\"hasNewFightReport\":1,\"levelGiveGift\":0}}";

	/// <summary>Login replies: enter with this status (player 42, guide 0, token tk), then the player data.</summary>
	protected void Replies(int status)
	{
		server.SetReply("connector.entryHandler.enter", "{\"code\":\"200\",\"data\":{\"status\":" + status
			+ ",\"token\":\"tk\",\"player\":{\"playerId\":42,\"nickname\":\"N\",\"level\":3,\"guide\":0}}}");
		server.SetReply("logic.playerHandler.getPlayer", GetPlayer);
		server.SetReply("logic.illustrationHandler.getPlayerIllustration", "{\"code\":\"200\",\"data\":{\"cardHistory\":[],\"sutraHistory\":[]}}");
		server.SetReply("logic.specialActivityHandler.getSAConfig", "{\"code\":\"200\",\"data\":{\"openRule\":[],\"award\":[]}}");
	}

	/// <summary>Resources in place at 1.0.0 and these servers (id, status): the login panel, started.</summary>
	protected LoginAccessView Panel(int platform, params int[] servers)
	{
		Unpacked("1.0.0");
		Servers(servers);
		Begin("1.0.0", platform);
		Until(() => Find<LoginAccessView>() != null);
		Engine.Step();
		return Find<LoginAccessView>();
	}

	/// <summary>Runs frames (real time passing for the sockets) until cond holds.</summary>
	protected void Until(Func<bool> cond, int seconds = 10)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(seconds);
		while (!cond())
		{
			if (DateTime.UtcNow > end)
				Assert.Fail("timed out; log:\n" + Log);
			Engine.Step();
			Thread.Sleep(2);
		}
	}

	/// <summary>The body of the next message on route that the server receives (frames run meanwhile).</summary>
	protected System.Text.Json.JsonElement Sent(string route)
	{
		Received r = null;
		Until(() => (r = server.WaitFor(route, 0)) != null);
		return r.Body;
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	/// <summary>The open alert's message.</summary>
	protected static string Alert()
	{
		ConfirmWindow w = Find<ConfirmWindow>();
		return w == null ? null : w.msgLabel.text;
	}

	/// <summary>The server button's list, then the item of that server.</summary>
	protected static void Choose(LoginAccessView panel, int serverId)
	{
		Click(panel.serverButton);
		GameObject item = Find<ServerListView>().allServer.GetComponentsInChildren<LoginServerItemView>().First(i => i.serverId == serverId).gameObject;
		Click(item);
		Engine.Step();
	}

	/// <summary>The account view (LoginPriviviaView) from the panel's account button, filled and confirmed.</summary>
	protected static LoginPriviviaView Account(LoginAccessView panel, string name, string pwd, string pwd2 = "")
	{
		LoginPriviviaView v = Find<LoginPriviviaView>();
		if (v == null)
		{
			Click(panel.AccountButton);
			Engine.Step();
			v = Find<LoginPriviviaView>();
		}
		v.usernameInput.value = name;
		v.passwordInput.value = pwd;
		v.passwordInput2.value = pwd2;
		Click(v.loginButton);
		Engine.Step();
		return v;
	}

	protected static void Answer(bool confirm)
	{
		ConfirmWindow w = Find<ConfirmWindow>();
		Click(confirm ? w.confirmBtn : w.cancelBtn);
		Engine.Step();
	}
}
