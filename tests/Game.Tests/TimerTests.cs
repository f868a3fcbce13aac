/*
 * Checks TimeManager's repeating events over rendered frames, and which notification calls reach
 * the Android activity for given saved player settings.
 */
using UnityEngine;
using Xunit;

public class TimerTests : GameTest
{
	int fired;
	void Tick() { fired++; }

	[Fact]
	public void RepeatingEventFiresOnScheduleThenEnds()
	{
		new GameObject("PublicGameObject").AddComponent<PublicGameObject>();
		// First due after 0.5 s, then each second, three times in all.
		TimeManager.GetInstance().AddEvent(Tick, 1f, 0.5f, 3, false);

		// 30 frames cover the 0.5 s delay; 150 in all cover the firings at 0.5, 1.5 and 2.5 s.
		Engine.RunFrames(30);
		Assert.Equal(1, fired);
		Engine.RunFrames(120);
		// The count stays at 3 because the event ends after three firings.
		Assert.Equal(3, fired);

		// Ended events leave their name free again.
		TimeManager.GetInstance().AddEvent(Tick, 1f, 0f, 1, false);
		Engine.RunFrames(1);
		Assert.Equal(4, fired);
	}

	[Fact]
	public void NotificationsGoToTheAndroidSideUnlessSwitchedOff()
	{
		// Saves player data with both statuses set to 1, then loads it.
		PlayerPrefs.SetString("GameData", LitJson.JsonMapper.ToJson(new PlayerPrefsData { XianMeiStatus = 1, HeiDianStatus = 1 }));
		PlayerPrefsManager.GetInstance().GetData();
		// With these settings dealTime sends no cardNotice call.
		TimeNotification.GetInstance().dealTime();
		Assert.DoesNotContain(AndroidJavaObject.calls, c => c.Contains("cardNotice"));

		TimeNotification.GetInstance().gONotification("2", "x");
		PlayerDataManager.GetInstance().shenShiNotification("0", "");
		// The direct calls are recorded as method calls on the current Android activity.
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.cardNotice(2, )", AndroidJavaObject.calls);
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.shenShiMan(0, )", AndroidJavaObject.calls);
	}
}
