/*
 * Drives story UI pieces frame by frame: the typewriter label, the story background fade, and the
 * give-stone activity from its opening line through a chosen reply and reward text to the reply
 * sent to the server. Dialog ids in story items resolve to text through an in-memory StoryConfig
 * table.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoryTests : RequestsTest
{
	// A dialog label as the story prefabs hold it: a font, a collider for the skip tap, and the typewriter.
	static TypewriteEffect_EX Typewriter(GameObject go)
	{
		go.GetComponent<UILabel>().font = new GameObject("font").AddComponent<UIFont>();
		go.AddComponent<BoxCollider>();
		// Reuses a typewriter already on the label, as the activity prefab has one, or adds a new
		// one.
		TypewriteEffect_EX tw = go.GetComponent<TypewriteEffect_EX>() ?? go.AddComponent<TypewriteEffect_EX>();
		// A page holds 3 lines of 15, so 45 characters.
		tw.maxWordPerLine = 15;
		tw.maxLinesPerPages = 3;
		return tw;
	}

	[Fact]
	public void TypewriterTypesFramesByFrameAndATapShowsTheLastPage()
	{
		GameObject go = new GameObject("label");
		go.AddComponent<UILabel>();
		TypewriteEffect_EX tw = Typewriter(go);
		tw.charsPerSecond = 50;
		UILabel label = go.GetComponent<UILabel>();
		Engine.Step();

		// One character a frame; a colour tag is never shown half typed; a pause after '!'.
		tw.SetNextText("ab[f00]c!d");
		Engine.RunFrames(2);
		Assert.Equal("ab", label.text);
		// The colour tag's five characters take five frames but stay hidden, appearing only
		// together with the c typed after them.
		Engine.RunFrames(5);
		Assert.Equal("ab", label.text);
		Engine.RunFrames(2);
		Assert.Equal("ab[f00]c!", label.text);
		// After '!' two frames pass with no new character, and the d arrives on the third.
		Engine.RunFrames(2);
		Assert.Equal("ab[f00]c!", label.text);
		Assert.False(tw.IsFinishText());
		Engine.Step();
		Assert.Equal("ab[f00]c!d", label.text);
		Assert.True(tw.IsFinishText());

		// Past three lines of 15 the first line scrolls away.
		string text = "";
		// 61 characters cycling A to Z: four full lines of 15 plus one.
		for (int i = 0; i < 61; i++) text += (char)('A' + i % 26);
		tw.SetNextText(text);
		Engine.RunFrames(61);
		// Typed to the end, the first 15 characters are gone and 46 remain.
		Assert.Equal(text.Substring(15), label.text);
		// A tap while typing shows the last page at once.
		tw.SetNextText(text);
		Engine.RunFrames(3);
		go.SendMessage("OnClick");
		Engine.Step();
		// The tap leaves the last 45 characters, exactly three full lines, one fewer than typing
		// to the end.
		Assert.Equal(text.Substring(16), label.text);
		Assert.True(tw.IsFinishText());
		// The tap also disables the collider.
		Assert.False(go.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void StoryBackgroundFadesThePanelOut()
	{
		// Builds UI Root, Camera, Panel, then Story with its own UIPanel and the Dark and Bg
		// children that the fade acts on.
		GameObject uiRoot = new GameObject("UI Root");
		GameObject camera = new GameObject("Camera");
		camera.transform.parent = uiRoot.transform;
		GameObject panel = new GameObject("Panel");
		panel.transform.parent = camera.transform;
		GameObject story = new GameObject("Story");
		story.transform.parent = panel.transform;
		UIPanel storyPanel = story.AddComponent<UIPanel>();
		GameObject dark = new GameObject("Dark");
		dark.transform.parent = story.transform;
		dark.AddComponent<UITexture>();
		GameObject bg = new GameObject("Bg");
		bg.transform.parent = story.transform;
		bg.AddComponent<StoryBgFadeEffect>();

		// Two frames are enough for the fade to finish: the Story panel is transparent, Dark is
		// switched off and the fade-in completion is logged.
		Engine.RunFrames(2);
		Assert.Equal(0f, storyPanel.alpha);
		Assert.False(dark.activeSelf);
		Assert.Contains("CompleteFadeIn", Log);
	}

	[Fact]
	public void GiveStoneStoryFollowsTheChosenReplyToItsReward()
	{
		PersistentRoot.Make();
		// Maps dialog ids 11 to 13 to the text the label is expected to show.
		ConfigDb.Load("CREATE TABLE StoryConfig (id INTEGER, content TEXT)",
			"INSERT INTO StoryConfig VALUES (11, '道友请留步'), (12, '滚开'), (13, '你会后悔的')");
		// The activity screen opens the view beside its line-up, as a sibling.
		GameObject screen = new GameObject("Activity");
		GameObject lineUp = new GameObject("UIBattleArray");
		lineUp.transform.parent = screen.transform;
		// Starts inactive so the test can see BackActivityList turn it back on.
		lineUp.SetActive(false);
		GameObject go = NGUITools.AddChild(screen, ResManager.LoadRes(BaseRes.RES_ACTIVITY_PREFAB) as GameObject);
		ActivityGiveStoneController stone = go.GetComponent<ActivityGiveStoneController>();
		ActivityGiveStoneView view = go.GetComponent<ActivityGiveStoneView>();
		Typewriter(view.typewirterEx.gameObject);
		UILabel text = view.typewirterEx.GetComponent<UILabel>();
		int reply = -1;

		// deityPower 5 is what later appears as the +5 reward line.
		stone.activityData = new ActivityData { output = new Output { deityPower = 5 } };
		// Registers the items played after the second choice: a player line with id 12, then a
		// voice-over with id 13.
		stone.AddChoice2Item(new List<StoryItem> { new StoryItem { type = StoryItemType.PLAYER, name = "我", dialog = 12 },
			new StoryItem { type = StoryItemType.VOICE_OVER, name = "旁白", dialog = 13 } });
		stone.setStoryList(new List<StoryItem> { new StoryItem { type = StoryItemType.VOICE_OVER, name = "老者", dialog = 11 } }, t => reply = t);
		Engine.RunFrames(30);
		Assert.Equal("道友请留步", text.text);
		Assert.Equal("老者", view.npcNameCenter.text);
		// While a choice is pending both reply buttons show and the next button is hidden.
		Assert.True(stone.goodButton.activeSelf && stone.badButton.activeSelf);
		Assert.False(view.nextBtn.activeSelf);

		// Choosing the bad reply hides both buttons, shows next and plays the items registered for
		// the second choice.
		Click(stone.badButton);
		Assert.False(stone.goodButton.activeSelf || stone.badButton.activeSelf);
		Assert.True(view.nextBtn.activeSelf);
		Engine.RunFrames(30);
		Assert.Equal("滚开", text.text);
		// The speaker label takes the current item's name.
		Assert.Equal("我", view.npcNameCenter.text);
		Click(view.nextBtn);
		Engine.RunFrames(30);
		Assert.Equal("你会后悔的", text.text);
		// The reward text stays hidden until next is clicked past the last line.
		Assert.False(view.activityText1.gameObject.activeSelf);
		Click(view.nextBtn);
		Assert.True(view.activityText1.gameObject.activeSelf);
		Assert.Equal("神识  +5\n", view.activityText1.text);

		stone.BackActivityList();
		// The bad button reports reply 1, and closing hides the view and reactivates the line-up.
		Assert.Equal(1, reply);
		Assert.True(lineUp.activeSelf);
		Assert.False(go.activeSelf);
		// The activity screen sends the reply chosen.
		string sent;
		// Call captures the request body in sent and hands the given response to the callback.
		ActivityGiveStoneGet got = Call<ActivityGiveStoneGet>("logic.activityHandler.replyActivity", "{'status':0,'remainderDP':40}",
			cb => NetManager.ActivityDataReq.GetInstance().replyActivity(7, 3, reply, cb), out sent);
		Assert.Equal("{'playerId':7,'activityId':3,'replyCode':1}", sent);
		Assert.Equal(40, got.remainderDP);
	}
}
