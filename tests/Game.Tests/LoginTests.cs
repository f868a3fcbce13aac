/*
 * Drives the login screen against a scripted server. A device login sends enter and then
 * getPlayer, fills the player, card, prop, pill, sutra, fusion and tip managers, and reaches the
 * home level. Debug and own-account logins show alerts for maintained, full or closed servers and
 * tips for bad account fields. They then send the saved account in the enter request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginTests : LoginFlow
{
	[Fact]
	public void DeviceLoginFillsManagersAndGoesHome()
	{
		Replies(1);
		LoginAccessView view = Panel(2, 7, 1);
		Click(view.AccessButton);
		// LoadingScene's Level is set to newHome before the level itself is loaded, which is
		// awaited further down.
		Until(() => PublicGameObject.publicGameObj.GetComponent<LoadingScene>().Level == "newHome");

		var enter = Sent("connector.entryHandler.enter");
		Assert.Equal(1, enter.GetProperty("loginType").GetInt32());
		Assert.Equal(7, enter.GetProperty("serverId").GetInt32());
		// The playerId sent with getPlayer is the one the client then stores in
		// PlayerPrefsManager.
		Assert.Equal(42, Sent("logic.playerHandler.getPlayer").GetProperty("playerId").GetInt32());
		Assert.Equal(42, PlayerPrefsManager.GetInstance().playerData.playerId);
		Assert.Equal(new[] { 11, 12 }, CardDataManager.GetInstance().GetPackageCards().Select(c => c.cardId));
		Assert.Equal(3, PropDataManager.GetInstance().GetPackageProps().Single().count);
		Assert.Equal(40001, PillDataManager.GetInstance().GetPillDataListBySlot(2).Single().propsSymbol);
		Assert.Equal(21, SutraDataManager.GetInstance().GetPackageSutras().Single().sutraId);
		Assert.Equal(4, FusionDataManager.GetInstance().GetPlayerFusion().Single().count);
		Assert.Equal(601, PlayerDataManager.GetInstance().GetForm(601).symbol);
		Assert.Equal(7, PlayerDataManager.GetInstance().GetTaskAwardData().score);
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag((int)HomeTipsManager.HotTipsEnum.FightTips));
		Assert.Equal(5, PlayerDataManager.GetInstance().levelGiveGift.type);
		Until(() => Application.loadedLevelName == "newHome");
		// The home level, up: the login's waiting mask is gone.
		Engine.Step();
		Assert.NotNull(Find<MainUIController>());
		// Once home is up, the login's waiting mask is no longer in the scene.
		Assert.Null(GameObject.Find("OperationMaskPanel(Clone)"));
	}

	[Fact]
	public void DebugPlatformEntersClosedServerWithSavedAccountAndRefusesMaintainedOrFull()
	{
		Replies(2);
		LoginAccessView view = Panel(1, 7, 0, 8, 5, 9, 6);
		Choose(view, 8);
		Click(view.AccessButton);
		Assert.Equal("服务器正在维护····", Alert());
		Answer(true);
		Choose(view, 9);
		Click(view.AccessButton);
		Assert.Equal("服务器人数已满，请选择其他服务器", Alert());
		Answer(true);
		// Both refusals happen on a single connection, so there is only one handshake.
		Assert.Single(server.Messages, m => m.Route == "handshake");

		Account(view, "a", "secret1");
		// "a" has one character, below the minimum of 2.
		Assert.Equal("用户名为2~6个字符", tips.Last());
		Account(view, "abc", "secret1");
		Assert.Equal("abc", PlayerPrefsManager.GetInstance().playerData.account);
		Choose(view, 7);
		Click(view.AccessButton);
		var enter = Sent("connector.entryHandler.enter");
		Assert.Equal("abc", enter.GetProperty("debugAccount").GetString());
		// A debug login sends an empty password even though one was typed.
		Assert.Equal("", enter.GetProperty("password").GetString());
		Until(() => tips.Contains("用户名或密码错误"));
		Engine.Step();
		// After the wrong-password tip the login view and its access button are shown again, so
		// the user can retry.
		Assert.True(view.gameObject.activeSelf && view.AccessButton.gameObject.activeSelf);
	}

	[Fact]
	public void OwnAccountLogsInAfterClosedServerIsRefused()
	{
		Replies(1);
		LoginAccessView view = Panel(100, 7, 0, 8, 1);
		Click(view.AccessButton);
		// The closed-server alert includes the expected opening time.
		Assert.Equal("服务器维护中...\n预计开服时间：3月4日10点", Alert());
		Answer(true);

		Account(view, "abc", "12345");
		// "12345" has five characters, below the minimum of 6.
		Assert.Equal("请输入6-20位密码", tips.Last());
		Account(view, "abc", "secret1");
		Assert.DoesNotContain("secret1", Log); // saved with the account, not logged
		Choose(view, 8);
		Click(view.AccessButton);
		var enter = Sent("connector.entryHandler.enter");
		Assert.Equal("abc", enter.GetProperty("userName").GetString());
		// An own-account login sends the real password along with the user name.
		Assert.Equal("secret1", enter.GetProperty("password").GetString());
		Until(() => PublicGameObject.publicGameObj.GetComponent<LoadingScene>().Level == "newHome");
		// The token from the login reply is kept on MyApp.
		Assert.Equal("tk", MyApp.GetInstance().token);
	}
}
