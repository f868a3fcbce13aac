using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensHomeTests : ServerTest
{
	static HomeNewTipsController Badge(int type)
	{
		GameObject button = new GameObject("button" + type);
		button.SetActive(false);
		HomeNewTipsController badge = button.AddComponent<HomeNewTipsController>();
		badge.type = type;
		badge.tips = new GameObject("tips");
		badge.tips.transform.parent = button.transform;
		badge.tips.SetActive(false);
		button.SetActive(true);
		return badge;
	}

	[Fact]
	public void BadgesFollowTheirFlagsWithinASecond()
	{
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		HomeNewTipsController package = Badge(MsgType.PACKAGE_TYPE), propTab = Badge(MsgType.PACKAGE_TYPE_PROP);
		HomeNewTipsController market = Badge(MsgType.MARKET_TYPE), activity = Badge(MsgType.ACTIVITY_TYPE);
		Engine.Step();
		Assert.False(package.tips.activeSelf);

		// A sub-tab lights its parent; the prop tab itself never shows a dot.
		tips.SetHasNewMsgFlag(MsgType.PACKAGE_TYPE_PROP, true);
		// The market dot is on for a VIP gift as for a free draw.
		tips.SetHasNewMsgFlag(MsgType.BUB_VIP_GIFT_TYPE, true);
		tips.SetHasNewMsgFlag(MsgType.ACTIVITY_TYPE, true);
		Engine.RunFrames(31);
		Assert.True(package.tips.activeSelf);
		Assert.False(propTab.tips.activeSelf);
		Assert.True(market.tips.activeSelf);
		Assert.Equal(1, PlayerDataManager.GetInstance().vipGiftStatus);
		Assert.True(activity.tips.activeSelf);

		// Once the player is known, the activity dot follows the player's activity status.
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { activityStatus = 0 });
		tips.SetHasNewMsgFlag(MsgType.PACKAGE_TYPE_PROP, false);
		tips.SetHasNewMsgFlag(MsgType.BUB_VIP_GIFT_TYPE, false);
		Engine.RunFrames(31);
		Assert.False(activity.tips.activeSelf);
		Assert.False(package.tips.activeSelf);
		Assert.False(market.tips.activeSelf);
	}

	[Fact]
	public void MenuButtonFoldsAsSavedAndKeepsTheChoice()
	{
		// The last session folded the menu; the guide is over.
		PlayerPrefsManager.GetInstance().GetData().playerData.showHomeBtn = false;
		PlayerPrefsManager.GetInstance().SetData();
		MyApp.GetInstance().currGuideId = -1;
		PlayerDataManager.GetInstance().SetTaskAwardData(new TaskAwardData());
		HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.FRIEND_RECEIVE_TYPE, true);

		GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Home/HomeShowButton"));
		HomeShowButton button = obj.GetComponent<HomeShowButton>();
		button.target_1.to = new Vector3(0, -300, 0);
		Engine.RunFrames(2);
		Assert.False(button.isOpen);
		Assert.False(button.toggle.value);
		Assert.Equal(-300f, button.target_1.transform.localPosition.y);
		// Folded, it shows a dot for what the hidden buttons hold.
		Assert.True(button.tip.activeSelf);

		Screens.Click(obj);
		Engine.Step();
		Assert.True(button.isOpen);
		Assert.True(button.toggle.value);
		Assert.Equal(0f, button.target_1.transform.localPosition.y);
		Assert.False(button.tip.activeSelf);
		Assert.Contains("\"showHomeBtn\":true", PlayerPrefs.GetString("GameData"));
	}

	[Fact]
	public void BackgroundCrossFadesTheLineUpCards()
	{
		PersistentRoot.Root();
		Card a = new Card { cardId = 1, ResourceId = 7 }, b = new Card { cardId = 2, ResourceId = 8 };
		CardDataManager.GetInstance().SetPackageCards(new List<Card> { a, b });
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(new List<BattleArrayItem> {
			new BattleArrayItem { cardId = 1 }, new BattleArrayItem { cardId = 2 }, new BattleArrayItem { cardId = 3 } });

		// The card prefabs: a person with its glow, and a background.
		foreach (int res in new[] { 7, 8 })
		{
			GameObject glow = new GameObject("AE_bg");
			glow.AddComponent<MeshRenderer>();
			glow.transform.parent = ((GameObject)Resources.Load("Prefab/Cards/CardShow/CD_B_" + res)).transform.Find("personImg");
		}

		GameObject home = new GameObject("HomeBG");
		home.AddComponent<HomeBGEffect>();
		CardFullScreenView first = home.GetComponentsInChildren<CardFullScreenView>().Single();
		Transform person = first.transform.Find("personImg");
		Assert.Equal(1f, person.GetComponent<SpriteRenderer>().material.GetFloat("_Progress"));
		Assert.Equal(1f, person.Find("AE_bg").renderer.material.GetFloat("_Progress"));
		Assert.Contains("breath", person.GetComponent<PlayMakerFSM>().sentEvents);

		// Every 8 seconds the next card fades in and the shown one fades out and goes.
		Engine.RunFrames(8 * 30 + 2);
		CardFullScreenView second = home.GetComponentsInChildren<CardFullScreenView>().Single();
		Assert.True(first == null);
		Assert.NotEqual(first.name, second.name);
		Assert.Equal(1f, second.transform.Find("bgImg").GetComponent<SpriteRenderer>().material.GetFloat("_Progress"));
		Engine.RunFrames(8 * 30);
		Assert.Equal(first.name, home.GetComponentsInChildren<CardFullScreenView>().Single().name);

		// The cache holding the background removes it on demand.
		HomeBGCache cache = new GameObject("HomeBGCache").AddComponent<HomeBGCache>();
		cache.gb = home;
		HomeBGCache.GetInstance().DestoryGb();
		Engine.Step();
		Assert.True(home == null);
	}

	[Fact]
	public void HomeLevelComesUpUnmaskedAndTheNoticeScrollsOnTheTimerOnEachVisit()
	{
		PersistentRoot.StartScene();
		FirstScene.RegisterScenes();
		ConfigDb.Load(
			"CREATE TABLE constants (ID INTEGER, fieldValue TEXT, fileldValueType INTEGER)",
			"INSERT INTO constants VALUES (25, '10', 1)",
			"CREATE TABLE scrollcontent (symbol INTEGER, content TEXT)",
			"INSERT INTO scrollcontent VALUES (1, '欢迎来到仙界')");
		// As the login and the guide go home: the waiting mask first.
		NetDataRequestTip.showLoading();
		SceneSwitch.GetInstance().toHome();
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == SceneSwitch.HOME_LEVEL, 10));
		Engine.Step();
		Assert.NotNull(Object.FindObjectOfType<HomeUIController>());
		Assert.Equal(18, Object.FindObjectsOfType<HomeNewTipsController>().Length);
		Assert.True(Object.FindObjectOfType<HomeShowButton>().isOpen);
		Assert.Null(GameObject.Find("OperationMaskPanel(Clone)"));
		FontMoveHComponent notice = FontMoveHComponent.getInstance();
		UILabel label = notice.GetComponent<UILabel>();
		UIPanel panel = notice.transform.parent.GetComponent<UIPanel>();
		// A row at once, then one every 10 s: shown on the home screen (curUI 1) at its height, faded in,
		// moving left from x = 225.
		Engine.RunFrames(30);
		Assert.Equal("欢迎来到仙界", label.text);
		Assert.Equal(new Vector3(0, 342, 0), panel.transform.localPosition);
		Assert.Equal(1f, panel.alpha);
		Assert.InRange(notice.transform.localPosition.x, 150f, 224f);

		// It ends at x = -(225 + 100 (label width) + 5), after 555 at 40 a second (13.9 s), and fades out;
		// the turn due meanwhile is skipped, the next one shows it again.
		Engine.RunFrames(450);
		Assert.Equal(0f, panel.alpha);
		Assert.InRange(notice.transform.localPosition.x, -331.4f, -330f);
		Engine.RunFrames(150);
		Assert.Equal(1f, panel.alpha);
		Assert.InRange(notice.transform.localPosition.x, 150f, 224f);

		// The faction screen (14; its level, not in src, is empty here) holds the notice lower down, and
		// the push that fires the player from the faction sends them home again, where a new row shows.
		Connect();
		new RegisterPush().RegisterFactionFirePushData();
		SceneSwitch.curUI = ConfigConst.GameUIConfig.Faction;
		PublicGameObject.publicGameObj.GetComponent<LoadingScene>().switchToLevel("Faction");
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "Faction", 10));
		Engine.Step();
		Assert.Equal(new Vector3(0, -404, 0), panel.transform.localPosition);
		server.Push("onFirePlayer", Reply("{'status':1}"));
		Assert.True(Wait(() => Application.loadedLevelName == SceneSwitch.HOME_LEVEL));
		label.text = string.Empty;
		Assert.True(Engine.RunUntil(() => label.text == "欢迎来到仙界", 30 * 30));
		Assert.Same(notice, FontMoveHComponent.getInstance());
		Engine.RunFrames(30);
		Assert.Equal(new Vector3(0, 342, 0), panel.transform.localPosition);
		Assert.Equal(1f, panel.alpha);

		// Not on the login screen (curUI 0).
		SceneSwitch.curUI = 0;
		Engine.RunFrames(900);
		Assert.Equal(0f, panel.alpha);
	}
}
