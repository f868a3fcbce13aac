using UnityEngine;

// What the first scene leaves for the screens: the persistent root (PublicGameObject, LoadingScene,
// EventDispatcherObj, and as the game's scene holds them the line-up pool and the home background
// cache with its background), "UI Root (2D)" with a LocalResourceManager, the "loading" scene
// registered, and a player as the login sets it.
static class PersistentRoot
{
	public static GameObject Make()
	{
		GameObject root = new GameObject("PublicGameObject");
		root.AddComponent<PublicGameObject>();
		root.AddComponent<LoadingScene>();
		root.AddComponent<EventDispatcherObj>();
		GameObject pool = new GameObject("BattleArrayDonwPool");
		pool.transform.parent = root.transform;
		pool.AddComponent<IBaseView>();
		pool.AddComponent<BattleArrayDonwPool>();
		HomeBGCache cache = new GameObject("HomeBGCache").AddComponent<HomeBGCache>();
		cache.transform.parent = root.transform;
		cache.gb = new GameObject("HomeBG");
		cache.gb.transform.parent = cache.transform;
		new GameObject("UI Root (2D)").AddComponent<LocalResourceManager>();
		Engine.RegisterScene("loading", FirstScene.BuildLoading);
		return root;
	}

	public static Player Player(int level)
	{
		Player p = new Player { playerId = 7, level = level, nickname = "Ann" };
		PlayerDataManager.GetInstance().SetPlayerInfo(p);
		return p;
	}
}
