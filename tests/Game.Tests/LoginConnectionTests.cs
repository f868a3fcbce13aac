using System.Linq;
using UnityEngine;
using Xunit;

public class LoginConnectionTests : LoginFlow
{
	[Fact]
	public void DropLogsInAgainAndKickReturnsToLogin()
	{
		Replies(1);
		Click(Panel(2, 7, 1).AccessButton);
		Until(() => Application.loadedLevelName == "newHome");

		// A request without reply (its timeout: NetworkTests), dropped while it waits: retry connects,
		// logs in again with cleared caches, then sends it again.
		NetManager.PlayerDataReq.GetInstance().GetPlayerSutras(42, eb => { });
		Sent("logic.knapsackHandler.getSutras");
		server.CloseClients();
		Until(() => Alert() == CNString.DIS_CONNECT);
		Answer(true);
		Sent("connector.entryHandler.enter");
		Sent("logic.playerHandler.getPlayer");
		Sent("logic.knapsackHandler.getSutras");
		Assert.Equal(2, CardDataManager.GetInstance().GetPackageCards().Count);
		Assert.Equal(3, PropDataManager.GetInstance().GetPackageProps().Single().count);
		// The push handlers, registered again by this login, each get a push once.
		PlayerDataManager.GetInstance().GetPlayerInfo().deityPower = 30;
		server.Push("onDeityPower", "{\"code\":\"200\",\"data\":{\"deityPower\":5}}");
		Until(() => PlayerDataManager.GetInstance().GetPlayerInfo().remainderDP != 0);
		Engine.RunFrames(5);
		Assert.Equal(5, PlayerDataManager.GetInstance().GetPlayerInfo().remainderDP);
		server.Push("onKicked", "{\"code\":\"200\",\"data\":{}}");
		Until(() => Alert() == "您的账号已在其他地方登录");
		Answer(true);
		Until(() => Application.loadedLevelName == "login" && Find<LoginManagerController>() != null);
		Engine.RunFrames(3);
		Assert.Null(Alert());
		Until(() => server.ClientCount == 0);
	}
}
