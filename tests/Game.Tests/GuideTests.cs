using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GuideTests : GameTest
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

	static void Click(GameObject go) { UIEventListener.Get(go).onClick(go); }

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

	public override void Dispose()
	{
		GlobalConfig.isShowGuide = true;
		base.Dispose();
	}
}
