using UnityEngine;
using ConfigConst;

/// <summary>
/// Switches levels and keeps the current screen id (curUI, a ConfigConst.GameUIConfig id).
/// </summary>
public class SceneSwitch
{
	// The first scene's name is not in src; "login" names it here.
	public const string LOGIN_LEVEL = "login";
	public const string HOME_LEVEL = "newHome";
	// Not in src either; named after GameUIConfig.BattleDemo.
	public const string BATTLE_DEMO_LEVEL = "BattleDemo";
	// Not in src either; named after GameUIConfig.EmptyScene (the guide's screen 3).
	public const string EMPTY_SCENE_LEVEL = "EmptyScene";

	public static int curUI = GameUIConfig.None;

	private static SceneSwitch instance;

	public static SceneSwitch GetInstance()
	{
		if (instance == null)
		{
			instance = new SceneSwitch();
		}
		return instance;
	}

	public void toHome()
	{
		curUI = GameUIConfig.Home;
		switchToLevel(HOME_LEVEL);
	}

	public void toBattleDemo()
	{
		curUI = GameUIConfig.BattleDemo;
		switchToLevel(BATTLE_DEMO_LEVEL);
	}

	public void toEmptyScene()
	{
		curUI = GameUIConfig.EmptyScene;
		switchToLevel(EMPTY_SCENE_LEVEL);
	}

	/// <summary>
	/// Loads the first scene directly, not through the loading scene: its callers remove the persistent
	/// root (and its LoadingScene) first, and the first scene brings a new one.
	/// </summary>
	public void toLogin()
	{
		curUI = GameUIConfig.None;
		Application.LoadLevel(LOGIN_LEVEL);
	}

	private void switchToLevel(string level)
	{
		PublicGameObject.publicGameObj.GetComponentInChildren<LoadingScene>().switchToLevel(level);
	}
}
