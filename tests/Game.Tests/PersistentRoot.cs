using UnityEngine;

// What the first scene leaves for the screens: the persistent root (PublicGameObject, LoadingScene,
// EventDispatcherObj), "UI Root (2D)" with a LocalResourceManager, the "loading" scene registered,
// and a player as the login sets it.
static class PersistentRoot
{
	public static GameObject Make()
	{
		GameObject root = new GameObject("PublicGameObject");
		root.AddComponent<PublicGameObject>();
		root.AddComponent<LoadingScene>();
		root.AddComponent<EventDispatcherObj>();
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
