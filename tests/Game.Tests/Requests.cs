using System;
using System.Text.RegularExpressions;
using System.Threading;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the request tests: ConnectionManager connected to the game server stand-in as the game
/// connects (server list entry, SetServerNumber, Connect), an EventDispatcherObj ticking replies in
/// the player loop, and Call for the call-and-wait pattern.
/// </summary>
public abstract class RequestsTest : GameTest
{
	protected readonly Server server = new Server("{}");

	protected RequestsTest()
	{
		server.Start();
		new GameObject("EventDispatcherObj").AddComponent<EventDispatcherObj>();
		GlobalConfig.randomNum = "1234567890";
		ServerList.clearAll();
		ServerList.Serverlists.Add(new ServerInfo { serverId = 1, host = "127.0.0.1", port = server.Port, status = ServerStatusType.OPEN });
		ConnectionManager.GetInstance().SetServerNumber(1, false);
		bool? ok = null;
		ConnectionManager.GetInstance().Connect(r => ok = r);
		Assert.True(Wait(() => ok != null) && ok.Value);
	}

	/// <summary>Runs frames until cond holds (about 5 s at most).</summary>
	protected static bool Wait(Func<bool> cond)
	{
		return Engine.RunUntil(() => { if (cond()) return true; Thread.Sleep(2); return false; }, 2500);
	}

	/// <summary>
	/// Makes the call with route answered by data; sent is the body the server got without the
	/// signature keys (random, mm); returns the data of the CommonResult&lt;T&gt; its callback got.
	/// JSON is written with ' for " both ways.
	/// </summary>
	protected T Call<T>(string route, string data, Action<EventDispatcher.EventCallback> call, out string sent)
	{
		server.SetReply(route, Reply(data));
		EventBase got = null;
		call(eb => got = eb);
		Received m = server.WaitFor(route);
		Assert.NotNull(m);
		sent = Regex.Replace(m.Json, ",?\"random\":\"1234567890\",\"mm\":\"[0-9A-F]{32}\"", "").Replace('"', '\'');
		Assert.True(Wait(() => got != null));
		Assert.Equal(route, got.eventName);
		CommonResult<T> result = Assert.IsType<CommonResult<T>>(got.eventValue);
		Assert.Equal("200", result.code);
		return result.data;
	}

	protected static string Reply(string data) { return ("{'code':'200','data':" + data + "}").Replace('\'', '"'); }

	public override void Dispose()
	{
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		server.Dispose();
		base.Dispose();
	}
}
