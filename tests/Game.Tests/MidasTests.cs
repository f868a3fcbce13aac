/*
 * Opens the midas window, taps its exchange button twice while the first reply is still pending,
 * and checks that exactly one request goes out. It then checks the player values, labels and
 * floating text that the single reply produces. The persistent root, the cost and VIP rule tables
 * and the player must all be in place before the window opens.
 */
using UnityEngine;
using Xunit;

public class MidasTests : RequestsTest
{
	[Fact]
	public void ExchangeSendsOneRequestAndShowsTheStrikeAndTheSilverGained()
	{
		PersistentRoot.Make();
		// VIP 0 may exchange twice a day: 10 stones the first time, 20 the second.
		ConfigDb.Load("CREATE TABLE costRule (times INTEGER, midasTouch INTEGER)", "INSERT INTO costRule VALUES (1, 10), (2, 20)",
			"CREATE TABLE vipRule (level INTEGER, midasTimes INTEGER)", "INSERT INTO vipRule VALUES (0, 2)");
		// Player gives playerId 7, which the request body must carry.
		Player player = PersistentRoot.Player(30);
		player.soulStone = 100;
		player.soulPower = 5000;
		PlayerDataManager.GetInstance().SetTaskAwardData(new TaskAwardData());
		int exchanged = 0;
		// The callback counts finished exchanges; two taps must still leave it at 1.
		MidasTouchController.GetInstance().PopUpMidasWindow(() => exchanged++);
		// One step lets the window be built before FindObjectOfType looks for it.
		Engine.Step();
		MidasTouchComponent midas = Object.FindObjectOfType<MidasTouchComponent>();

		// A second tap before the answer sends nothing more.
		server.SetReply("logic.taskHandler.soulStoneExchangePower", Reply("{'status':1,'soulPower':7000,'soulStone':90,'multiple':2}"));
		GameObject button = midas.midasButton.gameObject;
		Click(button);
		// The button is already disabled after the first tap, so the second tap is ignored.
		Assert.False(midas.midasButton.isEnabled);
		Click(button);
		Assert.Contains("\"playerId\":7", server.WaitFor("logic.taskHandler.soulStoneExchangePower").Json);
		Assert.True(Wait(() => exchanged == 1));
		// With a 200 ms limit, WaitFor returns null when no further message arrives.
		Assert.Null(server.WaitFor("logic.taskHandler.soulStoneExchangePower", 200));

		Assert.Equal(new[] { 7000, 90 }, new[] { player.soulPower, player.soulStone });
		// One of the two daily exchanges is used, and the next cost, 20, comes from the costRule
		// row (2, 20).
		Assert.Equal("（今日可用1/2）", midas.remainLabel.text);
		Assert.Equal("20", midas.stoneLabel.text);
		Assert.True(midas.midasButton.isEnabled);
		// The strike, then a second later the silver gained, float up.
		UILabel strike = midas.transform.Find("MidasStrike(Clone)").GetComponent<UILabel>();
		UILabel silver = midas.transform.Find("MidasSilver(Clone)").GetComponent<UILabel>();
		Assert.Equal("暴击2倍", strike.text);
		// The gain is the reply's soulPower minus the old one: 7000 - 5000 = 2000.
		Assert.Equal(" +2000", silver.text);
		// After 5 frames only the strike shows; by 35 frames the silver label is active too.
		Engine.RunFrames(5);
		Assert.True(strike.gameObject.activeSelf);
		Assert.False(silver.gameObject.activeSelf);
		Engine.RunFrames(30);
		Assert.True(silver.gameObject.activeSelf);
	}
}
