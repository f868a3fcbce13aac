/*
 * Runs the game's entry point headless for a fixed number of frames and checks where startup
 * stops, depending on whether a local config file sits in streaming assets.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	string[] Args(int frames)
	{
		// Passes the frame count and the test engine's data folders, so Main reads and writes only
		// inside the test directories.
		return new[] { "--frames", frames.ToString(), "--persistent", Engine.persistentDataPath, "--streaming", Engine.streamingAssetsPath };
	}

	[Fact]
	public void WithoutLocalConfigStopsAtUpdateFailedWindow()
	{
		// Main returns 0 even though startup halts.
		Assert.Equal(0, FirstScene.Main(Args(60)));

		Assert.Contains("LoginManagerController Start PlayBGMusic", Log);
		ConfirmWindow window = PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true).Single();
		Assert.Equal("获取更新失败，请查看网络是否正常!", window.msgLabel.text);
		Assert.False(window.cancelBtn.gameObject.activeSelf);
		// This log line shows the run ended at the frame limit, not by quitting.
		Assert.Contains("start: 60 frames, frame limit", Log);

		// The prefab's confirm button calls ConfirmBtnClick.
		window.ConfirmBtnClick();
		// Confirming the update-failed window asks the engine to quit.
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void WithLocalConfigStopsAtStringDecoding()
	{
		// With this file present Main takes the config-decoding path instead of the update check.
		File.WriteAllText(Path.Combine(Engine.streamingAssetsPath, "Config_Local.txt"), "encoded");

		Assert.Equal(0, FirstScene.Main(Args(30)));

		// Decoding this content is expected to log a NotSupportedException, and no window is
		// opened.
		Assert.Contains("NotSupportedException", Log);
		Assert.Empty(PublicGameObject.publicGameObj.GetComponentsInChildren<ConfirmWindow>(true));
		Assert.Contains("start: 30 frames, frame limit", Log);
	}
}
