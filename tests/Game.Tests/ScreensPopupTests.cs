/*
 * Exercises the pop-up windows: queued alerts with their callbacks and button layout, the two-line
 * confirm window, the loading tip that retypes its text, masks that close on a click or wait for
 * every request, and the mini-game tips filled from an in-memory config database. Each test builds
 * its objects under the persistent root, or from a prefab or by hand. Engine.Step or RunFrames
 * then lets queued work and destroys take effect before the asserts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensPopupTests : GameTest
{
	[Fact]
	public void AlertsShowOneAtATimeAndAnswerTheirCallbacks()
	{
		GameObject root = PersistentRoot.Root();
		List<string> answers = new List<string>();
		// The first alert passes its own confirm text, a null cancel text, a true flag and a
		// title; the second relies on every default.
		AlertConfirmController.GetInstance().pushAlertMsg("first", ok => answers.Add("first " + ok), "好", null, true, "注意");
		AlertConfirmController.GetInstance().pushAlertMsg("second", ok => answers.Add("second " + ok));
		Engine.Step();

		// Single() shows that only one window exists while two alerts are queued; inactive windows
		// are counted too.
		ConfirmWindow w = root.GetComponentsInChildren<ConfirmWindow>(true).Single();
		Assert.Equal("first", w.msgLabel.text);
		Assert.Equal("好", w.confirmLabel.text);
		Assert.Equal("取消", w.cancelLabel.text);
		Assert.Equal("注意", w.titleLabel.text);
		Assert.False(w.cancelBtn.gameObject.activeSelf);
		// With the cancel button hidden, confirm is centred at x 0; with both buttons shown it
		// sits at x 110.
		Assert.Equal(0f, w.confirmBtn.transform.localPosition.x);

		Screens.Click(w.confirmBtn);
		Engine.Step();
		// Confirm answers True, and only then does the second alert get its window.
		Assert.Equal(new[] { "first True" }, answers);
		ConfirmWindow w2 = root.GetComponentsInChildren<ConfirmWindow>(true).Single();
		Assert.Equal("second", w2.msgLabel.text);
		Assert.Equal("提示", w2.titleLabel.text);
		Assert.True(w2.cancelBtn.gameObject.activeSelf);
		Assert.Equal(110f, w2.confirmBtn.transform.localPosition.x);

		Screens.Click(w2.cancelBtn);
		Engine.Step();
		// Cancel answers False, and once the queue is empty no window is left, active or not.
		Assert.Equal(new[] { "first True", "second False" }, answers);
		Assert.Empty(root.GetComponentsInChildren<ConfirmWindow>(true));
	}

	[Fact]
	public void TwoMessageWindowShowsBothLines()
	{
		GameObject root = PersistentRoot.Root();
		GameObject obj = (GameObject)Object.Instantiate(ResManager.LoadRes(BaseRes.RES_CONFIRM_WINDOW_TWO_MSG_PREFAB));
		ConfirmWindowTwoMsg w = obj.GetComponent<ConfirmWindowTwoMsg>();
		w.StartShowMsg(new ConfirmWindowTwoMsg.ConfirmWindowDataTwoMsg("line 1", "line 2", null, null, "不要"));
		Engine.Step();
		// Showing the window moves it under the root with one object in between.
		Assert.Same(root.transform, obj.transform.parent.parent);
		Assert.Equal("line 1", w.msgLabel.text);
		Assert.Equal("line 2", w.msgLabel2.text);
		Assert.Equal("不要", w.cancelLabel.text);
	}

	[Fact]
	public void TipItemShownAgainTypesTheWaitText()
	{
		GameObject go = new GameObject("MsgTips");
		UILabel label = new GameObject("label").AddComponent<UILabel>();
		label.transform.parent = go.transform;
		label.font = label.gameObject.AddComponent<UIFont>();
		TypewriteEffect_EX typer = label.gameObject.AddComponent<TypewriteEffect_EX>();
		typer.maxWordPerLine = 15;
		typer.maxLinesPerPages = 3;
		MsgTipsItem item = go.AddComponent<MsgTipsItem>();
		item.label = label;
		Engine.Step();

		// Re-enabling the item resets the label to the waiting text and pauses the typewriter.
		go.SetActive(false);
		go.SetActive(true);
		Assert.Equal("努力加载中，请哥哥稍候...", label.text);
		Assert.False(typer.enabled);
		// After half a second it is typed out again.
		Engine.RunFrames(18);
		Assert.True(typer.enabled);
	}

	[Fact]
	public void MaskClosesOnClickByDefault()
	{
		// (One that a click does not close: CoreTests' alert window.)
		PersistentRoot.Root();
		GameObject b = new GameObject("b");
		// The component is wrapped in a mask parent; clicking that parent destroys the wrapped
		// object.
		PopupTools.PopupComponent(b);
		Screens.Click(b.transform.parent.gameObject);
		Engine.Step();
		Assert.True(b == null);
	}

	[Fact]
	public void LoadingMaskStaysUntilEveryRequestEnds()
	{
		GameObject root = PersistentRoot.Root();
		// Two requests share a single mask, which stays until a removeLoading has matched each
		// showLoading.
		NetDataRequestTip.showLoading();
		NetDataRequestTip.showLoading();
		Transform mask = root.transform.GetChild(0);
		Assert.Equal(1, root.transform.childCount);
		NetDataRequestTip.removeLoading();
		Engine.Step();
		Assert.True(mask != null);
		NetDataRequestTip.removeLoading();
		Engine.Step();
		Assert.True(mask == null);
		Assert.Equal(0, root.transform.childCount);
	}

	[Fact]
	public void GameTipsListStarRewardsAndHideEmptyRows()
	{
		PersistentRoot.Root();
		ConfigDb.Load(
			"CREATE TABLE minGame (symbol INTEGER, type INTEGER, gameLevel TEXT, ruleDescription TEXT, oneStar INTEGER, twoStar INTEGER, threeStar INTEGER, oneStartCondition INTEGER, twoStartCondition INTEGER, threeStartCondition INTEGER)",
			"INSERT INTO minGame VALUES (2, 1, '1', 'slide', 101, 102, 0, 30, 20, 10), (6, 2, '1', 'stroke', 103, 0, 0, 5, 4, 3)",
			"CREATE TABLE Gift (symbol INTEGER, giftAtomSymbol INTEGER)",
			"INSERT INTO Gift VALUES (101, 1), (101, 2), (102, 3), (103, 2)",
			"CREATE TABLE GiftAtom (symbol INTEGER, type INTEGER, goodsSymbol INTEGER, amount INTEGER)",
			"INSERT INTO GiftAtom VALUES (1, 1, 24002, 10), (2, 1, 24001, 500), (3, 1, 24002, 20)");
		GameObject obj = (GameObject)Object.Instantiate(ResManager.LoadRes(BaseRes.RES_SMALL_GAME_TIPS));
		GameTipsView view = obj.GetComponent<GameTipsView>();
		// Each star's title, money and stone sit in one row.
		GameObject[] rows = new GameObject[3];
		UILabel[][] rowLabels = {
			new[] { view.oneStarTitle, view.oneMoneyLabel, view.oneStoneLabel },
			new[] { view.twoStarTitle, view.twoMoneyLabel, view.twoStoneLabel },
			new[] { view.threeStarTitle, view.threeMoneyLabel, view.threeStoneLabel } };
		for (int i = 0; i < 3; i++)
		{
			rows[i] = obj.transform.Find("row" + i).gameObject;
			foreach (UILabel l in rowLabels[i]) l.transform.parent = rows[i].transform;
		}

		// Worked case: one star gives gift 101 (goods 24001 ×500 and 24002 ×10), so money shows
		// 500 and stone 10. Two stars give gift 102 (24002 ×20), so money 0 and stone 20. Three
		// stars have gift 0, so that row is hidden. The conditions 30 and 20 become the step
		// limits.
		view.setTipsViewInfo(1, 2);
		Assert.Equal("slide", view.tipsDesc.text);
		Assert.Equal("一星：30步以内\n二星：20步以内", view.conditionDesc.text);
		Assert.Equal(new[] { "一星：30步以内", "500", "10" }, rowLabels[0].Select(l => l.text));
		Assert.Equal(new[] { "二星：20步以内", "0", "20" }, rowLabels[1].Select(l => l.text));
		Assert.Equal(new[] { true, true, false }, rows.Select(r => r.activeSelf));

		// Type 2 (game 1 is row 6) shows its one reward in the middle row.
		view.setTipsViewInfo(2, 1);
		Assert.Equal("stroke", view.tipsDesc.text);
		Assert.Equal("一星：5步以内", view.conditionDesc.text);
		// Gift 103 holds only 24001 ×500, so the middle row shows money 500 and stone 0.
		Assert.Equal(new[] { "500", "0" }, rowLabels[1].Skip(1).Select(l => l.text));
		Assert.Equal(new[] { false, true, false }, rows.Select(r => r.activeSelf));
	}
}
