using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TimerTests : GameTest
{
	[Fact]
	public void PlayerCountdownsTickEachSecondOnTheTimeManager()
	{
		PersistentRoot.Make();
		// Soul force caps at 100 (constants row 9).
		ConfigDb.Load("CREATE TABLE constants (ID INTEGER, fieldValue TEXT, fileldValueType INTEGER)", "INSERT INTO constants VALUES (9, '100', 1)");
		Player player = PersistentRoot.Player(10);
		player.deityPower = 100;
		player.remainderDP = 100;
		player.soulForce = 90;
		PlayerDataManager data = PlayerDataManager.GetInstance();
		int redraws = 0, posts = 0;
		data.updateTime = () => redraws++;
		NotificationManager.GetInstance().observerDelegate += () => posts++;
		data.SetOnLineGiftInfo(new List<int> { 5, 2 });
		data.SetFreeCardLeftTime(1500);
		int freeCard = (int)HomeTipsManager.TipsType.FREE_CARD;
		Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(freeCard));

		// The home screen ticks them once a second.
		TimeManager.GetInstance().AddEvent(data.renderReduceTime, 1f, 1f);
		TimeManager.GetInstance().AddEvent(data.ReduceOnLineGiftTime, 1f, 1f);
		TimeManager.GetInstance().AddEvent(data.ReduceFreeCardLeftTime, 1f, 1f);
		Engine.RunFrames(91);
		// Deity power is full, so its countdown holds; soul force is below its cap.
		Assert.Equal(360f, data.leftTime);
		Assert.Equal(1797f, data.soulForceLeftTime);
		Assert.Equal(3, redraws);
		Assert.Equal(0, data.onLineGiftLeftTime);
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(freeCard));

		// A pushed spend of deity power restarts its countdown, which then runs; a soul force push fills it up.
		data.addShenshi(-10);
		Assert.Equal(90, player.remainderDP);
		Engine.RunFrames(60);
		Assert.Equal(358f, data.leftTime);
		data.AddSoulForce(20);
		Assert.Equal(100, player.soulForce);
		Assert.Equal(1800f, data.soulForceLeftTime);
		Engine.RunFrames(30);
		Assert.Equal(1800f, data.soulForceLeftTime);
		Assert.Equal(2, posts);
		Assert.Equal(8, redraws);
	}

	[Fact]
	public void NotificationsGoToTheAndroidSideUnlessSwitchedOff()
	{
		PlayerPrefs.SetString("GameData", LitJson.JsonMapper.ToJson(new PlayerPrefsData { XianMeiStatus = 1, HeiDianStatus = 1 }));
		PlayerPrefsManager.GetInstance().GetData();
		TimeNotification.GetInstance().dealTime();
		Assert.DoesNotContain(AndroidJavaObject.calls, c => c.Contains("cardNotice"));

		TimeNotification.GetInstance().gONotification("2", "x");
		PlayerDataManager.GetInstance().shenShiNotification("0", "");
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.cardNotice(2, )", AndroidJavaObject.calls);
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.shenShiMan(0, )", AndroidJavaObject.calls);
	}
}
