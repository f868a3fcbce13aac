using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GuideTests : RequestsTest
{
	const string GuideTable = "CREATE TABLE GuideData (guideId INTEGER, nextGuideId INTEGER, saveGuideId INTEGER, skipHomeGuideId INTEGER, viewId INTEGER, guideType INTEGER, guidePrefabId INTEGER, guideObjectName TEXT, needlevel INTEGER, startStoryIds TEXT, endStoryIds TEXT)";

	GameObject root;
	int finished;
	void Finished() { finished++; }

	// The guide steps (rows of GuideData) and other tables.
	void Start(string steps, params string[] more)
	{
		root = PersistentRoot.Make();
		PersistentRoot.Player(10);
		ConfigDb.Load(new[] { GuideTable, "INSERT INTO GuideData VALUES " + steps }.Concat(more).ToArray());
	}

	// A screen's button whose own handler hands the click to the guide, as the views do.
	static GameObject Button(string name)
	{
		GameObject b = new GameObject(name);
		UIEventListener.Get(b).onClick = go => GuideController.GetInstance().nextGuide(go.name);
		return b;
	}

	GameObject GuideObject()
	{
		GuideView[] v = root.GetComponentsInChildren<GuideView>(true);
		return v.Length == 0 ? null : v[0].gameObject;
	}

	[Fact]
	public void ClickOnTheGuidedButtonMovesThroughTheStepsOfAScreen()
	{
		Start("(101, 102, 0, 0, 49, 0, 0, 'changeBtn', 1, NULL, NULL), "
			+ "(102, 103, 0, 0, 49, 0, 0, 'levelUpBtn', 1, NULL, NULL), "
			+ "(103, 104, 0, 0, 50, 0, 0, 'skillBtn', 1, NULL, NULL)");
		GameObject change = Button("changeBtn"), levelUp = Button("levelUpBtn"), skill = Button("skillBtn");
		MyApp.GetInstance().currGuideId = 101;
		GuideController.GetInstance().curViewId = 49;

		GuideController.GetInstance().showGuide(101, Finished);
		Assert.True(GuideObject().activeSelf);
		// Another button does not move the guide on.
		Click(levelUp);
		Assert.Equal(101, MyApp.GetInstance().currGuideId);
		Assert.True(GuideObject().activeSelf);

		Click(change);
		Assert.Equal(102, MyApp.GetInstance().currGuideId);
		Assert.True(GuideObject().activeSelf);
		Click(levelUp);
		// Step 103 is on screen 50: the guide hides until that screen asks for it.
		Assert.Equal(103, MyApp.GetInstance().currGuideId);
		Assert.False(GuideObject().activeSelf);
		Click(skill);
		Assert.Equal(103, MyApp.GetInstance().currGuideId);
		GuideController.GetInstance().curViewId = 50;
		GuideController.GetInstance().delayTriggerGuild(50);
		Assert.True(GuideObject().activeSelf);
		Click(skill);
		Assert.Equal(104, MyApp.GetInstance().currGuideId);
		Assert.Equal(0, finished);
	}

	[Fact]
	public void StepsThatCannotShowHandBackAtOnceOrRedirect()
	{
		Start("(201, 0, 0, 0, 49, 0, 0, 'a', 20, NULL, NULL), (202, 0, 0, 10010, 50, 0, 0, 'b', 1, NULL, NULL), "
			+ "(203, 0, 0, 0, 50, 0, 0, 'c', 1, NULL, NULL), (10010, 10011, 0, 0, 49, 0, 0, 'homeBtn', 1, NULL, NULL)");
		Button("homeBtn");
		GuideController.GetInstance().curViewId = 49;

		// Too high a level, another screen, no such step: the caller goes on.
		GuideController.GetInstance().showGuide(201, Finished);
		GuideController.GetInstance().showGuide(203, Finished);
		GuideController.GetInstance().showGuide(999, Finished);
		Assert.Equal(3, finished);
		Assert.Null(GuideObject());
		// A step of another screen that leads to a chapter's home step shows that one instead.
		GuideController.GetInstance().showGuide(202, Finished);
		Assert.Equal(10010, MyApp.GetInstance().currGuideId);
		Assert.True(GuideObject().activeSelf);
		Assert.Equal(3, finished);
		// Guides switched off.
		GlobalConfig.isShowGuide = false;
		GuideController.GetInstance().showGuide(10010, Finished);
		Assert.Equal(4, finished);
	}

	// Stands in for the view that Prefab/Story/Story carries (not in src): it keeps what it was given.
	class StoryStandIn : IBaseView
	{
		public List<StoryItem> items;
		public StoryControllerDelegate.StoryEndDel end;
		public override void SetViewInfo(object info, object callbackFuntion)
		{
			items = (List<StoryItem>)info;
			end = (StoryControllerDelegate.StoryEndDel)callbackFuntion;
		}
	}

	[Fact]
	public void StoriesPlayBeforeAndAfterAStep()
	{
		Start("(301, 302, 0, 0, 49, 0, 0, 'changeBtn', 1, '1|2', '3'), (302, 303, 0, 0, 49, 0, 0, 'levelUpBtn', 1, NULL, NULL)",
			"CREATE TABLE plotAtom (symbol INTEGER, type INTEGER, name TEXT, mark INTEGER, dialog INTEGER)",
			"INSERT INTO plotAtom VALUES (1, 0, 'a', 0, 11), (2, 1, 'b', 0, 12), (3, 2, 'c', 0, 13)");
		((GameObject)Resources.Load("Prefab/Story/Story")).AddComponent<StoryStandIn>();
		GameObject change = Button("changeBtn");
		Button("levelUpBtn");
		MyApp.GetInstance().currGuideId = 301;
		GuideController.GetInstance().curViewId = 49;

		GuideController.GetInstance().showGuide(301, Finished);
		StoryStandIn story = root.GetComponentInChildren<StoryStandIn>();
		Assert.Equal(new[] { "a", "b" }, story.items.ConvertAll(i => i.name));
		Assert.Null(GuideObject());
		// An effect playing over the screen hides the story for its time.
		GuideController.GetInstance().HiddenGuideMask(false);
		Assert.False(story.gameObject.activeSelf);
		GuideController.GetInstance().HiddenGuideMask(true);
		Assert.True(story.gameObject.activeSelf);
		story.end();
		Assert.True(GuideObject().activeSelf);

		Click(change);
		Assert.False(GuideObject().activeSelf);
		Assert.Equal("c", story.items.Single().name);
		story.end();
		Assert.Equal(302, MyApp.GetInstance().currGuideId);
		Assert.True(GuideObject().activeSelf);
		Assert.Single(root.GetComponentsInChildren<StoryStandIn>(true));
	}

	[Fact]
	public void FirstStepsGoThroughTheDemoBattleAndTheNameToHomeSavingOnTheServer()
	{
		// 501 the demo battle and 502 the name popup save the step after them; 503 is on the home screen (1).
		Start("(501, 502, 1, 0, 3, 4, 0, NULL, 1, NULL, NULL), (502, 503, 1, 0, 3, 5, 0, NULL, 1, NULL, NULL), "
			+ "(503, 504, 0, 0, 1, 0, 0, 'homeBtn', 1, NULL, NULL)", BattleFsms.Tables);
		FirstScene.RegisterScenes();
		BattleFsms.Assets();
		// The demo as LocalResourceManager reads it from its three files.
		BattleDemoManager.battlePlayerData = BattleFsms.DemoPlayer;
		BattleDemoManager.battleMonstData = BattleFsms.DemoMonsters;
		BattleDemoManager.battleData = BattleFsms.DemoBattle;
		// The card of the first draw, in the package and the line-up; the save's reply takes it back.
		CardDataManager.GetInstance().AddCardInPackage(new Card { cardId = 55 });
		BattleArrayItem slot = new BattleArrayItem { cardId = 55 };
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(new List<BattleArrayItem> { slot });
		server.SetReply("logic.playerHandler.updateGuide", Reply("{'status':1,'cardId':55}"));
		MyApp.GetInstance().currGuideId = 501;
		GuideController.GetInstance().curViewId = 3;

		GuideController.GetInstance().showGuide(501, Finished);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == SceneSwitch.BATTLE_DEMO_LEVEL, 10));
		Assert.Null(GuideObject());
		// The demo played leads on to the empty scene, which goes on from the next step, saved, and opens the name popup.
		Assert.Equal("ShowWinAnim", new BattleFsms().RunToResult(Object.FindObjectOfType<BattleController>()));
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == SceneSwitch.EMPTY_SCENE_LEVEL, 10));
		Assert.Equal(3, SceneSwitch.curUI);
		Engine.Step();
		Assert.Equal("{'playerId':7,'guide':502}", Sent("logic.playerHandler.updateGuide"));
		Assert.True(Wait(() => CardDataManager.GetInstance().FindCardInPackage(55) == null));
		Assert.Equal(0, slot.cardId);
		Assert.NotNull(GameObject.Find("InputPlayerName(Clone)").transform.parent.GetComponent<MaskPanel>());

		// The popup, once the name is taken, moves the guide on: saved, and the next step is at home.
		GuideController.GetInstance().nextGuide();
		Assert.Equal("{'playerId':7,'guide':503}", Sent("logic.playerHandler.updateGuide"));
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == SceneSwitch.HOME_LEVEL, 10));
		Assert.Equal(503, MyApp.GetInstance().currGuideId);
		// The home screen shows the step once it is up.
		Button("homeBtn");
		GuideController.GetInstance().curViewId = 1;
		GuideController.GetInstance().delayTriggerGuild(1);
		Assert.True(GuideObject().activeSelf);
	}
}
