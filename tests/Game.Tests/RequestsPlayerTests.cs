/*
 * Each test makes one login, player, prop, market, gift or illustration request through Call and
 * compares the body sent with the expected JSON. Where there is a reply, the test reads fields of
 * the typed result. Relogin state set on PlayerDataManager and GlobalConfig changes what the first
 * login sends.
 */
using System.Collections.Generic;
using NetManager;
using Xunit;

/// <summary>Requests of the login, player, props, market, gifts and illustration: message sent, typed reply.</summary>
public class RequestsPlayerTests : RequestsTest
{
	string sent;
	/// <summary>
	/// These device fields open every body that LoginDataReq sends, ahead of the caller's
	/// arguments.
	/// </summary>
	const string Device = "'device':'StandIn Device','deviceName':'standin-device-0001','deviceOS':'Android OS 4.4.2 / API-19'";

	[Fact]
	public void LoginDataReq()
	{
		// Logging in again sends the user id of the player already loaded in place of the one given.
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 7, userId = "u9" });
		GlobalConfig.isRelogin = true;
		// The arguments "105", 1, "t" and "u0" become platFormId, serverId, token and uid; uid is
		// then replaced by u9.
		Call<LoginData>("connector.entryHandler.enter", "{'status':1}", cb => NetManager.LoginDataReq.GetInstance().GetLoginInf("105", 1, "t", "u0", cb), out sent);
		// isRelogin also adds relogin true at the end of the body.
		Assert.Equal("{" + Device + ",'platFormId':'105','serverId':1,'token':'t','uid':'u9','relogin':true}", sent);
	}

	[Fact]
	public void LoginDataReq1()
	{
		LoginData login = Call<LoginData>("connector.entryHandler.enter", "{'status':1,'token':'tk'}",
			cb => new NetManager.LoginDataReq1().GetLoginInf("u", "p", 5, "t", cb), out sent);
		// mid is passed as the int 5 but sent as the string '5'.
		Assert.Equal("{'userName':'u','password':'p','mid':'5','token':'t'}", sent);
		Assert.Equal("tk", login.token);
	}

	[Fact]
	public void PlayerDataReq()
	{
		// The sale route and the id key are the caller's.
		Call<SaleResult>("logic.knapsackHandler.saleCards", "{}", cb => NetManager.PlayerDataReq.GetInstance().GetPackageSaleInfo(7, "cardIds", 8, "logic.knapsackHandler.saleCards", cb), out sent);
		// The single id 8 is wrapped in an array under the key the caller gives.
		Assert.Equal("{'playerId':7,'cardIds':[8]}", sent);
	}

	[Fact]
	public void PropDataReq()
	{
		Call<BatchOpenBox>("logic.propsHandler.batchConsumeProps", "{}",
			cb => NetManager.PropDataReq.GetInstance().GetBatchConsumePropsData(7, 30, 5, cb), out sent);
		// The count argument is sent as propsCount.
		Assert.Equal("{'playerId':7,'symbol':30,'propsCount':5}", sent);
	}

	[Fact]
	public void MarketDataReq()
	{
		GetCard draw = Call<GetCard>("logic.marketHandler.drawFromPool", "{'cardList':[{'cardId':1,'symbol':40}],'soulStone':90}",
			cb => NetManager.MarketDataReq.GetInstance().RandomGetCardResult(7, 2, cb), out sent);
		// The second argument is sent under the key level.
		Assert.Equal("{'playerId':7,'level':2}", sent);
		Assert.Equal(40, draw.cardList[0].symbol);
		Assert.Equal(90, draw.soulStone);
	}

	[Fact]
	public void GiftDataReq()
	{
		Call<GiftStatusData>("logic.giftHandler.everydaySign", "{'status':1}",
			cb => NetManager.GiftDataReq.GetInstance().EverydaySign(7, 3, cb), out sent);
		Assert.Equal("{'playerId':7,'day':3}", sent);
	}

	[Fact]
	public void IllustrationDataReq()
	{
		IllustrationHistory h = Call<IllustrationHistory>("logic.illustrationHandler.getPlayerIllustration", "{'cardHistory':[1,2],'sutraHistory':[3]}",
			cb => NetManager.IllustrationDataReq.GetInstance().GetIllustrationHistory(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		Assert.Equal(new[] { 1, 2 }, h.cardHistory);
		Assert.Equal(new[] { 3 }, h.sutraHistory);
	}
}
