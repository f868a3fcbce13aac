/*
 * Runs the login resource check against files in a test directory. A newer remote version asks for
 * confirmation, then downloads the listed files and loads them. A remote version with a higher
 * major number only offers a link to a new client. A matching version on first run copies the
 * bundled files from streaming assets into documents. The last test checks that two prefab
 * requests against one bundle each get their own prefab.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginResourceTests : LoginFlow
{
	public LoginResourceTests() : base("{\"files\":\"http\"}") { }

	[Fact]
	public void NewerVersionDownloadsListedFilesAfterConfirmThenLoadsThem()
	{
		Unpacked("1.0.0");
		Servers(7, 1);
		Write(Engine.streamingAssetsPath + "/AssetBundle/BundleConfig.txt", "[{\"symbol\":1001,\"type\":1,\"bundleName\":\"SmallCards\",\"assetPrefix\":\"CD_S_\"}]");
		Write(dir + "/http/res/version.txt", "1.0.1");
		// The listed sizes add up to 1048576 + 524288 = 1572864 bytes, which is 1.5 × 1048576,
		// shown below as 1.5M.
		Write(dir + "/http/res/updateResList.txt", "cardgame_temp.dx,1048576\nSmallCards.unity3d,524288\n");
		Write(dir + "/http/res/SmallCards.unity3d", "bundle");
		ConfigDb.Write(dir + "/http/res", "CREATE TABLE constants (ID INTEGER, fieldValue TEXT, fileldValueType INTEGER)", "INSERT INTO constants VALUES (25, '9', 1)");

		Begin("1.0.1");
		Until(() => Find<LoginDownloadView>() != null);
		// One more step after the view appears lets its tips label be filled in.
		Engine.Step();
		LoginDownloadView ask = Find<LoginDownloadView>();
		Assert.Contains("(共计1.5M)", ask.tipsLabel.text);
		// Nothing starts loading before the user confirms.
		Assert.Null(Find<LoginLoadingView>());

		Click(ask.confirmButton);
		LoginLoadingView loading = Find<LoginLoadingView>();
		Until(() => loading.doingLabel.text == "正在下载资源,请稍等");
		Assert.True(loading.slider.value > 0);
		Until(() => Find<LoginAccessView>() != null);
		Assert.Equal("1.0.1", File.ReadAllText(docs + "/version.txt"));
		Assert.Equal("bundle", File.ReadAllText(docs + "/SmallCards.unity3d"));
		Assert.Equal(9, SQLiteDataManager.GetInstance().GetConstInt(25));
		// Symbol 1001 maps to the SmallCards bundle through the BundleConfig.txt entry written
		// above.
		Assert.NotNull(BundleManager.GetInstance().LoadAsset(1001, 12));
	}

	[Fact]
	public void LowerMajorVersionOnlyAsksToInstallTheNewClient()
	{
		Unpacked("1.0.0");
		Begin("2.0.0");
		Assert.Equal("有新版本啦！为了更好的游戏体验，\n请下载并安装新客户端。", Alert());
		// Nothing is written to documents while the alert waits for an answer.
		Assert.False(File.Exists(docs + "/version.txt"));
		Answer(true);
		// Answering yes opens the update link with a time query and starts no download.
		Assert.StartsWith("http://res.example/update?time=", Engine.openedUrls.Single());
		Engine.RunFrames(5);
		Assert.Null(Find<LoginLoadingView>());
	}

	[Fact]
	public void SameVersionGoesOnAndFirstRunUnpacksBundledFiles()
	{
		Servers(7, 1);
		Write(Engine.streamingAssetsPath + "/version.txt", "1.0.0");
		Write(Engine.streamingAssetsPath + "/updateResList.txt", "cardgame_temp.dx\n");
		ConfigDb.Write(Engine.streamingAssetsPath, LoginDb);
		Begin("1.0.0");
		// With equal versions there is no download prompt.
		Assert.Null(Find<LoginDownloadView>());
		Until(() => Find<LoginAccessView>() != null);
		Assert.Equal("1.0.0", File.ReadAllText(docs + "/version.txt"));
		Assert.True(File.Exists(docs + "/cardgame_temp.dx"));
		// This value comes from LoginDb, read out of the database copied from streaming assets.
		Assert.Equal(5, SQLiteDataManager.GetInstance().GetConstDyadicArray(21, 4)[0][0]);
	}

	[Fact]
	public void BundleLoadsGiveEachCallerThePrefabItAskedFor()
	{
		Write(docs + "/Sprite.unity3d", "bundle");
		HttpResMananger http = new GameObject("http").AddComponent<HttpResMananger>();
		List<string> got = new List<string>();
		http.LoadHttpRes(HttpResURL.ACTIVITY_ACTIVITYRES_PVPVIEW, g => got.Add("pvp " + g.name));
		http.LoadHttpRes("activity_Sprite_Rank", g => got.Add("rank " + g.name));
		Until(() => got.Count == 2);
		// Both requests read Sprite.unity3d, yet each callback gets the prefab it named, in
		// request order.
		Assert.Equal(new[] { "pvp Sprite(Clone)", "rank Rank(Clone)" }, got);
	}
}
