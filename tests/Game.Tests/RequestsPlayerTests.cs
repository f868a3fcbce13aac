using System.Collections.Generic;
using NetManager;
using Xunit;

/// <summary>Requests of the server list, login, player, props, market, gifts, illustration and splendid activities: message sent, typed reply.</summary>
public class RequestsPlayerTests : RequestsTest
{
	string sent;
	const string Device = "'device':'StandIn Device','deviceName':'standin-device-0001','deviceOS':'Android OS 4.4.2 / API-19'";

	[Fact]
	public void GetServerList()
	{
		// The list comes from the entry host, which InitServerList connects to.
		ServerListServer.ROOT_HOST = "127.0.0.1";
		ServerListServer.ROOT_POST = server.Port;
		bool? ok = null;
		ConnectionManager.GetInstance().InitServerList(r => ok = r);
		Assert.True(Wait(() => ok != null) && ok.Value);
		List<ServerInfo> list = Call<List<ServerInfo>>("area.areaHandler.queryAreaList", "[{'serverId':2,'name':'s2','host':'127.0.0.1','port':3010,'status':2}]",
			cb => new NetManager.GetServerList().GetServerLists("android", cb), out sent);
		Assert.Equal("{'type':'android'}", sent);
		Assert.Equal(3010, Assert.Single(list).port);
	}

	[Fact]
	public void LoginDataReq()
	{
		LoginDataReq req = NetManager.LoginDataReq.GetInstance();
		LoginData login = Call<LoginData>("connector.entryHandler.enter", "{'status':1,'token':'tk','player':{'playerId':7,'nickname':'n'}}",
			cb => req.GetLoginInf("u", "p", 12345678901L, "t", 1, AccountType.accountLogin, cb), out sent);
		Assert.Equal("{" + Device + ",'userName':'u','password':'p','mid':'12345678901','token':'t','serverId':1,'platFormId':" + GlobalConfig.loginPlatform + ",'loginType':2}", sent);
		Assert.Equal("n", login.player.nickname);

		// Logging in again sends the user id of the player already loaded in place of the one given.
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 7, userId = "u9" });
		GlobalConfig.isRelogin = true;
		Call<LoginData>("connector.entryHandler.enter", "{'status':1}", cb => req.GetLoginInf("105", 1, "t", "u0", cb), out sent);
		Assert.Equal("{" + Device + ",'platFormId':'105','serverId':1,'token':'t','uid':'u9','relogin':true}", sent);
	}

	[Fact]
	public void LoginDataReq1()
	{
		LoginData login = Call<LoginData>("connector.entryHandler.enter", "{'status':1,'token':'tk'}",
			cb => new NetManager.LoginDataReq1().GetLoginInf("u", "p", 5, "t", cb), out sent);
		Assert.Equal("{'userName':'u','password':'p','mid':'5','token':'t'}", sent);
		Assert.Equal("tk", login.token);
	}

	[Fact]
	public void PlayerDataReq()
	{
		PlayerDataReq req = NetManager.PlayerDataReq.GetInstance();
		PlayerInfoWhenLogin info = Call<PlayerInfoWhenLogin>("logic.playerHandler.getPlayer", "{'factionId':2,'onlineGift':[60,120],'forms':[{'symbol':1,'pos1':3}]}",
			cb => req.GetPlayerData(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		Assert.Equal(new[] { 60, 120 }, info.onlineGift);
		Assert.Equal(3, info.forms[0].pos1);

		// The sale route and the id key are the caller's.
		Call<SaleResult>("logic.knapsackHandler.saleCards", "{}", cb => req.GetPackageSaleInfo(7, "cardIds", 8, "logic.knapsackHandler.saleCards", cb), out sent);
		Assert.Equal("{'playerId':7,'cardIds':[8]}", sent);

		Assert.NotNull(Push<LoginStatus>("onKicked", "{'status':2}", req.registerLoginControllerMsg));
	}

	[Fact]
	public void PropDataReq()
	{
		Call<BatchOpenBox>("logic.propsHandler.batchConsumeProps", "{}",
			cb => NetManager.PropDataReq.GetInstance().GetBatchConsumePropsData(7, 30, 5, cb), out sent);
		Assert.Equal("{'playerId':7,'symbol':30,'propsCount':5}", sent);
	}

	[Fact]
	public void MarketDataReq()
	{
		GetCard draw = Call<GetCard>("logic.marketHandler.drawFromPool", "{'cardList':[{'cardId':1,'symbol':40}],'soulStone':90}",
			cb => NetManager.MarketDataReq.GetInstance().RandomGetCardResult(7, 2, cb), out sent);
		Assert.Equal("{'playerId':7,'level':2}", sent);
		Assert.Equal(40, draw.cardList[0].symbol);
		Assert.Equal(90, draw.soulStone);
	}

	[Fact]
	public void MidasTouchDataReq()
	{
		MidasTouchData m = Call<MidasTouchData>("logic.taskHandler.soulStoneExchangePower", "{'status':1,'soulPower':100,'soulStone':20,'multiple':2}",
			cb => NetManager.MidasTouchDataReq.GetInstance().GetMidasTouchData(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		Assert.Equal(2, m.multiple);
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

	[Fact]
	public void SplendidActivityDataReq()
	{
		SplendidActivityDataReq req = NetManager.SplendidActivityDataReq.GetInstance();
		SplendidConfig config = Call<SplendidConfig>("logic.specialActivityHandler.getSAConfig", "{'openRule':[{'type':1,'showTime':'2015-03-01'}],'award':[{'id':2,'type':1,'condition':5}]}",
			cb => req.GetSplendidConfig(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		Assert.Equal("2015-03-01", config.openRule[0].showTime);
		Assert.Equal(5, config.award[0].condition);

		List<SplendidStatus> status = Push<List<SplendidStatus>>("onSA", "[{'type':1,'status':2}]", req.registerSplendidReceiveStatus);
		Assert.Equal(2, Assert.Single(status).status);
	}
}
