using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GameServer;
using NetManager;
using Pomelo.DotNetClient;
using UnityEngine;
using Xunit;

/// <summary>
/// ConnectionManager over the Pomelo client against the server stand-in on a free loopback port.
/// </summary>
public class NetworkTests : ServerTest
{
	const string LIST = "area.areaHandler.queryAreaList", PLAYER = "logic.playerHandler.getPlayer";

	public NetworkTests() : base("""
		{"routes": {
		  "area.areaHandler.queryAreaList": {"code":"200","data":[
		    {"serverId":7,"name":"S7","host":"127.0.0.1","port":0,"status":2},{"serverId":8,"name":"S8","host":"127.0.0.1","port":0,"status":1}]},
		  "logic.playerHandler.getPlayer": {"code":"200","data":{"HSDTimes":2,"props":[{"symbol":20001,"count":3}]}}}}
		""")
	{
		ServerListServer.ROOT_HOST = "127.0.0.1";
		ServerListServer.ROOT_POST = server.Port;
		GlobalConfig.KEY = "key";
		GlobalConfig.randomNum = "r1";
		// The persistent root: the alert window's parent and the dispatcher's tick.
		PersistentRoot.Root();
	}

	readonly List<EventBase> got = new List<EventBase>();

	// The handshake reports on the socket thread.
	static void Connected(Action<Action<bool>> connect)
	{
		bool? ok = null;
		connect(isSuc => ok = isSuc);
		Assert.True(SpinWait.SpinUntil(() => ok != null, 3000));
		Assert.True(ok);
	}

	// PomeloClient.request's rule: mm = MD5(body + KEY + randomNum) in upper-case hex, both added to the body.
	static string Mm(string body)
	{
		return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(body + "key" + "r1")));
	}

	static string Signed(string body)
	{
		return body.Insert(body.Length - 1, ",\"random\":\"r1\",\"mm\":\"" + Mm(body) + "\"");
	}

	ConfirmWindow Alert()
	{
		Assert.True(Wait(() => PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true).Length > 0));
		return PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true).Single();
	}

	[Fact]
	public void ServerListReachesItsCallback()
	{
		Connected(ConnectionManager.GetInstance().InitServerList);
		new GetServerList().GetServerLists("1", got.Add);

		Assert.Equal(Signed("{\"type\":\"1\"}"), server.WaitFor(LIST).Json);
		Assert.True(Wait(() => got.Count == 1));
		Assert.Equal(LIST, got[0].eventName);
		List<ServerInfo> list = ((CommonResult<List<ServerInfo>>)got[0].eventValue).data;
		Assert.Equal(new[] { 7, 8 }, list.Select(s => s.serverId));
		Assert.Equal("S8", list[1].name);
	}

	[Fact]
	public void DataRequestIsSignedAndItsTypedReplyReachesTheCallback()
	{
		Connected(ConnectionManager.GetInstance().InitServerList);
		PlayerDataReq.GetInstance().GetPlayerData(1001, got.Add);

		Received sent = server.WaitFor(PLAYER);
		Assert.Equal(Signed("{\"playerId\":1001}"), sent.Json);
		Assert.True(Wait(() => got.Count == 1));
		CommonResult<PlayerInfoWhenLogin> reply = (CommonResult<PlayerInfoWhenLogin>)got[0].eventValue;
		Assert.Equal("200", reply.code);
		Assert.Equal(2, reply.data.HSDTimes);
		Assert.Equal(3, reply.data.props[0].count);

		// A request written as a JSON string gets the same fields inserted before its last brace.
		ConnectionManager.GetInstance().RequestDataByJsonStr<PlayerInfoWhenLogin>(PLAYER, "{\"playerId\":1002}", got.Add);
		Assert.Equal(Signed("{\"playerId\":1002}"), server.WaitFor(PLAYER).Json);
		Assert.True(Wait(() => got.Count == 2));
		Assert.Equal(2, ((CommonResult<PlayerInfoWhenLogin>)got[1].eventValue).data.HSDTimes);
	}

	[Fact]
	public void ServerClosingTheConnectionShowsTheDisconnectAlert()
	{
		Connected(ConnectionManager.GetInstance().InitServerList);
		server.CloseClients();

		ConfirmWindow window = Alert();
		Assert.Equal("和服务器断开连接!", window.msgLabel.text);
		// Not logged in: a notice with its confirm button alone.
		Assert.False(window.cancelBtn.gameObject.activeSelf);
	}

	[Fact]
	public void RepliesWithNumericOrStringCodeOrUnmappableData()
	{
		Connected(ConnectionManager.GetInstance().InitServerList);
		GetServerList list = new GetServerList();
		server.SetReply(LIST, "{\"code\":500,\"data\":[]}");
		list.GetServerLists("1", got.Add);
		Assert.True(Wait(() => got.Count == 1));
		Assert.Equal("500", ((CommonResult<List<ServerInfo>>)got[0].eventValue).code);

		server.SetReply(LIST, "{\"code\":\"501\"}");
		list.GetServerLists("1", got.Add);
		Assert.True(Wait(() => got.Count == 2));
		Assert.Equal("501", ((CommonResult<List<ServerInfo>>)got[1].eventValue).code);
		Assert.Null(((CommonResult<List<ServerInfo>>)got[1].eventValue).data);

		// Data that doesn't map to the reply type reaches the callback as null.
		server.SetReply(LIST, "{\"code\":\"200\",\"data\":\"none\"}");
		list.GetServerLists("1", got.Add);
		Assert.True(Wait(() => got.Count == 3));
		Assert.Equal(LIST, got[2].eventName);
		Assert.Null(got[2].eventValue);
	}

	[Fact]
	public void TimedOutRequestShowsTheAlertRetrySendsItAgainAndCancelDropsItsCaller()
	{
		Connected(ConnectionManager.GetInstance().InitServerList);
		server.SetReply(PLAYER, null);
		PlayerDataReq.GetInstance().GetPlayerData(1001, got.Add);
		server.WaitFor(PLAYER);
		// PomeloClient times a request out after 10 s (REQUEST_TIME_OUT ticks); its send time is moved back
		// by that much instead of waiting, and ConnectionManager's once-a-second poll finds it.
		PomeloClient client = (PomeloClient)typeof(ConnectionManager).GetField("pclient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ConnectionManager.GetInstance());
		Dictionary<uint, long> sent = (Dictionary<uint, long>)typeof(PomeloClient).GetField("requestTimeMap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
		ConfirmWindow TimedOut()
		{
			lock (client)
			{
				sent[sent.Keys.Single()] -= TimeSpan.TicksPerSecond * 11;
			}
			return Alert();
		}

		ConfirmWindow window = TimedOut();
		Assert.Equal("请求超时！", window.msgLabel.text);
		Assert.Empty(got);
		server.SetReply(PLAYER, "{\"code\":\"200\",\"data\":{\"HSDTimes\":4}}");
		Click(window.confirmBtn);

		// Signed anew over the same keys (their order in the text may differ).
		Received again = server.WaitFor(PLAYER);
		Assert.Equal(1001, again.Body.GetProperty("playerId").GetInt32());
		Assert.Equal("r1", again.Body.GetProperty("random").GetString());
		Assert.Equal(Mm("{\"playerId\":1001}"), again.Body.GetProperty("mm").GetString());
		Assert.True(Wait(() => got.Count == 1));
		Assert.Equal(4, ((CommonResult<PlayerInfoWhenLogin>)got[0].eventValue).data.HSDTimes);

		// Timed out again and cancelled: the same request made again reaches its new caller alone.
		server.SetReply(PLAYER, null);
		PlayerDataReq.GetInstance().GetPlayerData(1001, got.Add);
		Click(TimedOut().cancelBtn);
		server.SetReply(PLAYER, "{\"code\":\"200\",\"data\":{\"HSDTimes\":4}}");
		List<EventBase> fresh = new List<EventBase>();
		PlayerDataReq.GetInstance().GetPlayerData(1001, fresh.Add);
		Assert.True(Wait(() => fresh.Count == 1));
		Engine.RunFrames(5);
		Assert.Single(got);
		Assert.Single(fresh);
	}
}
