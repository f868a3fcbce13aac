using UnityEngine;

// The persistent root that the first scene leaves for the screens.
static class PersistentRoot
{
	// PublicGameObject with EventDispatcherObj, and a LocalResourceManager (ResManager.LoadRes asks it for bundles).
	public static GameObject Root()
	{
		GameObject root = new GameObject("PublicGameObject");
		root.AddComponent<PublicGameObject>();
		root.AddComponent<EventDispatcherObj>();
		new GameObject("LocalResourceManager").AddComponent<LocalResourceManager>();
		return root;
	}

	// Root, with LoadingScene and, as the game's scene holds them, the line-up pool and the home
	// background cache with its background; the "loading" scene registered.
	public static GameObject Make()
	{
		GameObject root = Root();
		root.AddComponent<LoadingScene>();
		GameObject pool = new GameObject("BattleArrayDonwPool");
		pool.transform.parent = root.transform;
		pool.AddComponent<IBaseView>();
		pool.AddComponent<BattleArrayDonwPool>();
		HomeBGCache cache = new GameObject("HomeBGCache").AddComponent<HomeBGCache>();
		cache.transform.parent = root.transform;
		cache.gb = new GameObject("HomeBG");
		cache.gb.transform.parent = cache.transform;
		Engine.RegisterScene("loading", FirstScene.BuildLoading);
		return root;
	}

	// The first scene as the start builds it, started; with a local config its login stops quietly at
	// StringDecoding (without one it would open its own alert).
	public static void StartScene()
	{
		System.IO.File.WriteAllText(System.IO.Path.Combine(Engine.streamingAssetsPath, "Config_Local.txt"), "encoded");
		FirstScene.Build();
		Engine.Step();
	}

	// A player as the login sets it.
	public static Player Player(int level)
	{
		Player p = new Player { playerId = 7, level = level, nickname = "Ann" };
		PlayerDataManager.GetInstance().SetPlayerInfo(p);
		return p;
	}
}
