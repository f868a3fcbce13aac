using System;
using System.Text.RegularExpressions;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the request tests: ConnectionManager connected to the game server stand-in, an
/// EventDispatcherObj ticking replies in the player loop, and Call for the call-and-wait pattern.
/// </summary>
public abstract class RequestsTest : ServerTest
{
	protected RequestsTest()
	{
		new GameObject("EventDispatcherObj").AddComponent<EventDispatcherObj>();
		GlobalConfig.randomNum = "1234567890";
		Connect();
	}

	/// <summary>The body of the next message on route without the signature keys (random, mm), ' for ".</summary>
	protected string Sent(string route)
	{
		Received m = server.WaitFor(route);
		Assert.NotNull(m);
		return Regex.Replace(m.Json, ",?\"random\":\"" + GlobalConfig.randomNum + "\",\"mm\":\"[0-9A-F]{32}\"", "").Replace('"', '\'');
	}

	/// <summary>
	/// Makes the call with route answered by data; sent is the body the server got (Sent); returns
	/// the data of the CommonResult&lt;T&gt; its callback got. JSON is written with ' for " both ways.
	/// </summary>
	protected T Call<T>(string route, string data, Action<EventDispatcher.EventCallback> call, out string sent)
	{
		server.SetReply(route, Reply(data));
		EventBase got = null;
		call(eb => got = eb);
		sent = Sent(route);
		Assert.True(Wait(() => got != null));
		Assert.Equal(route, got.eventName);
		CommonResult<T> result = Assert.IsType<CommonResult<T>>(got.eventValue);
		Assert.Equal("200", result.code);
		return result.data;
	}
}
