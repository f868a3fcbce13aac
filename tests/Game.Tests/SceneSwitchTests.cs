using UnityEngine;
using Xunit;

public class SceneSwitchTests : GameTest
{
	[Fact]
	public void LoadingSceneLeadsToTargetKeepingPoolAndHomeBackground()
	{
		GameObject root = PersistentRoot.Make();
		// The pool and the cache sit on the persistent root, as the scene holds them.
		GameObject poolGo = new GameObject("BattleArrayDonwPool");
		poolGo.transform.parent = root.transform;
		poolGo.AddComponent<IBaseView>();
		BattleArrayDonwPool pool = poolGo.AddComponent<BattleArrayDonwPool>();
		HomeBGCache cache = new GameObject("HomeBGCache").AddComponent<HomeBGCache>();
		cache.transform.parent = root.transform;
		cache.gb = new GameObject("HomeBG");
		Engine.RunFrames(1);
		GameObject item = pool.GetBattleDownItem();
		item.transform.parent = null;
		item.SetActive(true);

		SceneSwitch.GetInstance().toBattleDemo();
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "loading", 5));
		Engine.Step();
		loadingManager loading = Object.FindObjectOfType<loadingManager>();
		Assert.Same(root.GetComponent<LoadingScene>().loadingBG, loading.bgTexture.mainTexture);
		Assert.Equal(960, loading.bgTexture.mainTexture.width);
		Assert.False(loading.loadingTips.activeSelf);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "BattleDemo", 5));

		Assert.True(loading == null);
		Assert.Same(poolGo.transform, item.transform.parent);
		Assert.False(item.activeSelf);
		Assert.Same(cache.transform, cache.gb.transform.parent);
		Assert.False(cache.gb.activeSelf);
		Assert.Equal(21, SceneSwitch.curUI);

		// Back home, the background stays cached for the home screen to take.
		SceneSwitch.GetInstance().toHome();
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "newHome", 10));
		Assert.Same(cache.transform, cache.gb.transform.parent);
		Assert.True(pool != null);
	}
}
