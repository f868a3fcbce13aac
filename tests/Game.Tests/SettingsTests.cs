/*
 * Tests setting-menu panels loaded from their prefabs: the strategy view's back button calls its
 * delegate and destroys the view, and the share panel's cancel destroys its popup parent but
 * leaves the menu. ShareSDK saves a PNG screenshot under the persistent data path, calls
 * shareCardPic on the Android activity, and turns the answers sent back into true or false with a
 * tip for each. A shareResult component then asks the server for the share score.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsTests : RequestsTest
{
	[Fact]
	public void StrategyAndSharePanelsCloseByTheirButtons()
	{
		GameObject root = PersistentRoot.Make();
		GameObject menu = new GameObject("SettingMenu");
		SettingMenuStrategyView strategy = NGUITools.AddChild(menu, ResManager.LoadRes("Prefab/Setting/SettingMenuStrategy") as GameObject).GetComponent<SettingMenuStrategyView>();
		int back = 0;
		strategy.goBackPreviousUIDelegate = () => back++;
		GameObject popup = new GameObject("SharePopup");
		SettingMenuShareView share = NGUITools.AddChild(popup, ResManager.LoadRes("Prefab/Setting/SettingMenuShare") as GameObject).GetComponent<SettingMenuShareView>();
		Engine.Step();

		Click(strategy.gobackButton);
		Engine.Step();
		Assert.Equal(1, back);
		// Unity's == treats a destroyed object as null, which is how its removal is seen.
		Assert.True(strategy == null);

		Click(share.friendsCircleButton);
		// The friends-circle button leaves the popup in place.
		Assert.True(popup != null);
		Click(share.cancelButton);
		Engine.Step();
		// Cancel removes the popup with the panel, while the menu stays.
		Assert.True(popup == null && share == null);
		Assert.True(menu != null);
	}

	[Fact]
	public void ShareSavesAScreenshotThenCallsAndroidAndReportsItsAnswer()
	{
		PersistentRoot.Make();
		List<string> tips = CatchTips();
		ShareSDK share = NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes("Prefab/Setting/ShareSDK") as GameObject).GetComponent<ShareSDK>();
		Engine.Step();
		string folder = Application.persistentDataPath + "/ScreenShoot";
		Assert.Equal("pre\n" + folder, share.label_1.text);

		share.StartCoroutine(share.GetCapture(Vector2.zero, new Vector2(Screen.width, Screen.height), "card.png"));
		Engine.Step();
		byte[] png = File.ReadAllBytes(Path.Combine(folder, "card.png"));
		// The file starts with the PNG signature bytes.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { png[0], png[1], png[2], png[3] });

		List<bool> answers = new List<bool>();
		share.SharePics(2, ok => answers.Add(ok));
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.shareCardPic(2, 幸福感瞬间满溢，激动的心情无以言表的说，大家快来围观！)", AndroidJavaObject.calls);
		// The Android side answers through UnitySendMessage.
		share.gameObject.SendMessage("shareCallback", "true");
		share.gameObject.SendMessage("shareCallback", "cancel");
		Engine.Step();
		// "true" gives true and "cancel" gives false, with one tip per answer in order.
		Assert.Equal(new[] { true, false }, answers);
		Assert.Equal(new[] { "分享成功", "分享失败" }, tips);

		// The share result the Android side reports earns the share score.
		PersistentRoot.Player(10);
		server.SetReply("logic.taskHandler.getShareScore", Reply("{'code':'200','data':{}}"));
		// allShareResults("1") sends the score request; the wait then lets its reply be handled
		// and logged.
		share.gameObject.AddComponent<shareResult>().allShareResults("1");
		Assert.Contains("\"playerId\":7", server.WaitFor("logic.taskHandler.getShareScore").Json);
		Assert.True(Wait(() => Log.Contains("share success in u3d !")));
	}
}
