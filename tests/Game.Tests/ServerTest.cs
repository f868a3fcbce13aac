using System;
using System.Threading;
using GameServer;
using Xunit;

/// <summary>
/// Base of the tests against the game server stand-in: the server on free loopback ports (its HTTP
/// files under dir/http), Connect as the game connects (server list entry 1 "S1", SetServerNumber,
/// Connect), and after the test the connection closed on purpose, the server stopped, the list cleared.
/// </summary>
public abstract class ServerTest : GameTest
{
	protected readonly Server server;

	/// <param name="data">The stand-in's data file.</param>
	protected ServerTest(string data = "{}")
	{
		server = new Server(data, dir);
		server.Start();
	}

	protected void Connect()
	{
		ServerList.clearAll();
		ServerList.Serverlists.Add(new ServerInfo { serverId = 1, name = "S1", host = "127.0.0.1", port = server.Port, status = ServerStatusType.OPEN });
		ConnectionManager.GetInstance().SetServerNumber(1, false);
		bool? ok = null;
		ConnectionManager.GetInstance().Connect(r => ok = r);
		Assert.True(Wait(() => ok != null) && ok.Value);
	}

	/// <summary>Runs frames until cond holds (about 5 s at most).</summary>
	protected static bool Wait(Func<bool> cond)
	{
		return UnityEngine.Engine.RunUntil(() => { if (cond()) return true; Thread.Sleep(2); return false; }, 2500);
	}

	/// <summary>A reply body with data, JSON written with ' for ".</summary>
	protected static string Reply(string data) { return ("{'code':'200','data':" + data + "}").Replace('\'', '"'); }

	public override void Dispose()
	{
		// Closed on purpose first, so no disconnect event of this test reaches the next one.
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		server.Dispose();
		ServerList.clearAll();
		base.Dispose();
	}
}
