/*
 * Goes through a full scene switch, via the loading scene, from the start scene to BattleDemo and
 * then home, and checks what the persistent root keeps. A pooled line-up item and the cached home
 * background are first taken out and shown, as the screens would do it. After BattleDemo loads,
 * both are expected back under their owners and hidden.
 */
using UnityEngine;
using Xunit;

public class SceneSwitchTests : GameTest
{
	[Fact]
	public void LoadingSceneLeadsToTargetKeepingPoolAndHomeBackground()
	{
		GameObject root = PersistentRoot.Make();
		BattleArrayDonwPool pool = BattleArrayDonwPool.GetInstance();
		HomeBGCache cache = HomeBGCache.GetInstance();
		Engine.Step();
		// The line-up screen takes an item from the pool, and the home screen shows the background.
		GameObject item = pool.GetBattleDownItem();
		item.transform.parent = null;
		item.SetActive(true);
		cache.gb.transform.parent = new GameObject("HomeUI").transform;
		cache.gb.SetActive(true);

		SceneSwitch.GetInstance().toBattleDemo();
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "loading", 5));
		Engine.Step();
		loadingManager loading = Object.FindObjectOfType<loadingManager>();
		// The loading screen shows the root's LoadingScene background, 960 wide, with the tips
		// hidden.
		Assert.Same(root.GetComponent<LoadingScene>().loadingBG, loading.bgTexture.mainTexture);
		Assert.Equal(960, loading.bgTexture.mainTexture.width);
		Assert.False(loading.loadingTips.activeSelf);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "BattleDemo", 5));

		Assert.True(loading == null);
		Assert.Same(pool.transform, item.transform.parent);
		Assert.False(item.activeSelf);
		Assert.Same(cache.transform, cache.gb.transform.parent);
		Assert.False(cache.gb.activeSelf);
		Assert.Equal(21, SceneSwitch.curUI);

		// Back home, the background stays cached for the home screen to take.
		SceneSwitch.GetInstance().toHome();
		// toHome sets curUI at once, before the loading scene appears, and names newHome as the
		// level to load.
		Assert.Equal(ConfigConst.GameUIConfig.Home, SceneSwitch.curUI);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "loading", 5));
		Assert.Equal("newHome", root.GetComponent<LoadingScene>().Level);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "newHome", 10));
		Assert.Same(cache.transform, cache.gb.transform.parent);
		Assert.True(pool != null);
		Assert.DoesNotContain("Error", Log);
	}
}
