/*
 * Checks the seal result screens for a player whose config holds one seal with three star tiers.
 * The star screen is checked for its stars, titles and per-tier reward labels. The non-star screen
 * is checked for gains worked out from the player's earlier values. The failure screen is checked
 * for its text and its restart callback. Each screen is opened from its prefab path and stepped
 * once before the test calls into it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SealTests : GameTest
{
	// Seal 3 of type 1 gives gift 501/502/503 for one/two/three stars: 10 stones + 1000 silver, 2000 silver, 30 stones.
	static void Start()
	{
		PersistentRoot.Make();
		PersistentRoot.Player(10);
		ConfigDb.Load("CREATE TABLE minGame (symbol INTEGER, type INTEGER, oneStar INTEGER, twoStar INTEGER, threeStar INTEGER)",
			"INSERT INTO minGame VALUES (3, 1, 501, 502, 503)",
			"CREATE TABLE Gift (symbol INTEGER, giftAtomSymbol INTEGER)",
			"INSERT INTO Gift VALUES (501, 1), (501, 2), (502, 3), (503, 4)",
			"CREATE TABLE GiftAtom (symbol INTEGER, type INTEGER, goodsSymbol INTEGER, amount INTEGER)",
			"INSERT INTO GiftAtom VALUES (1, 5, 24002, 10), (2, 5, 24001, 1000), (3, 5, 24001, 2000), (4, 5, 24002, 30)",
			"CREATE TABLE propsTemplate (symbol INTEGER, name TEXT, mark INTEGER, quality INTEGER, type INTEGER)",
			"INSERT INTO propsTemplate VALUES (24001, '银币', 1, 1, 5), (24002, '灵石', 2, 1, 4), (31001, '符文', 3, 2, 3)");
	}

	// A tier as the prefab holds it: the picked mark and the reward group (silver, stones) in the tier's group.
	static void Tier(Component picked, Component money, Component stone)
	{
		GameObject tier = new GameObject("tier"), award = new GameObject("award");
		// The new tier takes the picked label's old parent, so the rebuilt group stays at the
		// picked label's old place in the hierarchy.
		tier.transform.parent = picked.transform.parent;
		award.transform.parent = tier.transform;
		picked.transform.parent = tier.transform;
		money.transform.parent = award.transform;
		stone.transform.parent = award.transform;
	}

	/// <summary>
	/// activeInHierarchy is used so that a hidden tier or reward group also counts its labels as
	/// hidden.
	/// </summary>
	static bool Shown(Component c) { return c.gameObject.activeInHierarchy; }

	[Fact]
	public void StarSettlementShowsStarsAndTierRewardsAndCallsBackOnce()
	{
		Start();
		// As the seal screens open it (the prefab's path is not in src).
		StarSettlementView view = Screens.Open<StarSettlementView>("Prefab/Ban/StarSettlementView");
		view.starts = new List<UISprite>();
		for (int i = 0; i < 3; i++) view.starts.Add(new GameObject("star" + i).AddComponent<UISprite>());
		Tier(view.onePickedLabel, view.oneMoneyLabel, view.oneStoneLabel);
		Tier(view.twoPickedLabel, view.twoMoneyLabel, view.twoStoneLabel);
		Tier(view.threePickedLabel, view.threeMoneyLabel, view.threeStoneLabel);
		int back = 0;
		view.callbackToDup = () => back++;
		Engine.Step();

		// Three stars after a best of three: all taken before, nothing to pick.
		view.setSettlementInfo(1, 3, 3, new AwardfuWen { highLevel = 3 });
		Assert.Equal("挑战成功，太棒了！", view.titleSuccLabel.text);
		Assert.True(!view.awardGb.activeSelf && view.pickedGb.activeSelf && !Shown(view.pickBtn));
		Assert.True(Shown(view.threePickedLabel) && !Shown(view.threeMoneyLabel));
		Assert.Equal("30", view.threeStoneLabel.text);

		// First clear, with two stars: tiers one and two to pick.
		view.setSettlementInfo(1, 3, 2, new AwardfuWen { highLevel = 0 });
		Assert.Equal("解除禁制成功！恭喜神使！", view.titleSuccLabel.text);
		// Two stars use the lit sprite and the third the unlit one.
		Assert.Equal(new[] { "UI_Jinzhi01_D", "UI_Jinzhi01_D", "UI_Jinzhi02_D" }, view.starts.ConvertAll(s => s.spriteName));
		Assert.True(view.awardGb.activeSelf && !view.pickedGb.activeSelf && Shown(view.pickBtn));
		Assert.True(Shown(view.oneMoneyLabel) && !Shown(view.onePickedLabel));
		// Gift 501 gives atoms 1 and 2: 1000 of silver 24001 and 10 of stone 24002.
		Assert.Equal("1000", view.oneMoneyLabel.text);
		Assert.Equal("10", view.oneStoneLabel.text);
		Assert.True(Shown(view.twoMoneyLabel) && !Shown(view.twoPickedLabel));
		Assert.Equal("2000", view.twoMoneyLabel.text);
		Assert.False(Shown(view.threeMoneyLabel) || Shown(view.threePickedLabel));
		Click(view.pickBtn);
		Engine.Step();
		// Picking closes the view and calls callbackToDup exactly once.
		Assert.True(view == null);
		Assert.Equal(1, back);
	}

	[Fact]
	public void NotStarSettlementShowsTheGainAndTheAwardsThenCloses()
	{
		Start();
		Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
		player.soulStone = 100;
		player.soulPower = 5000;
		NotStarSettlementView view = Screens.Open<NotStarSettlementView>("Prefab/Ban/NotStarSettlementView");
		int back = 0, failed = 0;
		view.callbackToDup = () => back++;
		view.faildCallBack = () => failed++;
		view.win.SetActive(false);
		view.over.SetActive(false);
		Engine.Step();

		// The labels show the gains: 130 − 100 = 30 stones and 6000 − 5000 = 1000 silver, and the
		// player's soulStone is updated to 130.
		view.setSettlementInfo(1, 3, 0, new AwardfuWen { soulStone = 130, soulPower = 6000 });
		Assert.Equal("解除禁制成功！恭喜神使！", view.titleSuccLabel.text);
		Assert.True(view.awardGb.activeSelf && !view.pickedGb.activeSelf);
		Assert.Equal("30", view.stoneLabel.text);
		Assert.Equal("1000", view.moneyLabel.text);
		Assert.Equal(130, player.soulStone);

		// The final prize (an item), the silver prize and the stones gained, in the grid; the item goes to the package.
		view.ShowAward(new AwardfuWen { soulStone = 150, soulPower = 6500, settleAmount = new SettleAmount { finalPrize = 31001, prize = 500 } });
		Assert.Equal("哇哦！通关了，上仙好本领！", view.titleSuccLabel.text);
		Assert.True(view.over.activeSelf && !view.win.activeSelf);
		// The grid counts are one of item 31001, the prize of 500, and 150 − 130 = 20 stones
		// gained.
		Assert.Equal(new[] { "1", "500", "20" }, System.Array.ConvertAll(view.AwardGrid.GetComponentsInChildren<GiftIconComponent>(), i => i.count.text));
		Assert.Equal(1, PropDataManager.GetInstance().GetPropTotalNumberBySymbol(31001));
		Assert.Equal(150, player.soulStone);

		Click(view.pickBtn);
		Engine.Step();
		Assert.True(view == null);
		Assert.Equal(1, back);
		Assert.Equal(0, failed);

		// A tap on the background of a lost game's popup goes back through faildCallBack.
		view = Screens.Open<NotStarSettlementView>("Prefab/Ban/NotStarSettlementView");
		view.faildCallBack = () => failed++;
		Engine.Step();
		Click(view);
		Engine.Step();
		Assert.True(view == null);
		Assert.Equal(1, failed);
	}

	[Fact]
	public void BanFailedOffersToBreakAnUnbrokenSealAndRestartsWhenClosed()
	{
		PersistentRoot.Make();
		BanFailedView view = Screens.Open<BanFailedView>("Prefab/Ban/BanFailedView");
		int restarts = 0;
		view.restartGame = () => restarts++;

		// A status one below FINISH shows the tips group and ends the text with the option to
		// destroy the seal.
		view.setInfo(SmallGameStatus.FINISH - 1);
		Assert.True(view.tips.activeSelf);
		Assert.EndsWith("或者，可以强行摧毁禁制......", view.descLabel.text);
		view.setInfo(SmallGameStatus.FINISH);
		Assert.False(view.tips.activeSelf);
		Assert.Equal("解开“上古禁制”本来就是极难的事，没关系，我们再来一次......", view.descLabel.text);

		// Closing the popup through removePopupComponent makes the view call restartGame once.
		GameUtils.removePopupComponent(view.gameObject);
		Engine.Step();
		Assert.Equal(1, restarts);
	}
}
