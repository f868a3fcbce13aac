using System;
using UnityEngine;

/// <summary>
/// The host's part: builds the first scene as its scene file would hold it, registers the
/// "loading", battle, home and empty scenes, and runs the player loop until Application.Quit or the frame limit.
/// </summary>
public static class FirstScene
{
	public const string BATTLE_LEVEL = "Battle";

	static readonly System.Collections.Generic.List<GameObject> roots = new System.Collections.Generic.List<GameObject>();

	// A scene's objects are made inactive and woken together once their fields are set, as a scene load does.
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		else
		{
			go.SetActive(false);
			roots.Add(go);
		}
		return go;
	}

	static void Wake()
	{
		foreach (GameObject go in roots)
			go.SetActive(true);
		roots.Clear();
	}

	/// <summary>The first scene: the login UI and the managers placed beside it.</summary>
	public static void Build()
	{
		GameObject root = Child(null, "PublicGameObject");
		root.AddComponent<PublicGameObject>();
		root.AddComponent<LoadingScene>();
		root.AddComponent<EventDispatcherObj>();
		// The store SDKs answer the adapter on this object in every level, so it lives with the persistent root.
		root.AddComponent<SDKPlatformFactory>();
		// Tips show in every scene, and CommonMesgTips' listener stays on its const route: one instance on the root.
		root.AddComponent<CommonMesgTips>();
		// Kept across levels with the root: the line-up pool (with its view) and the home background cache.
		GameObject pool = Child(root, "BattleArrayDonwPool");
		pool.AddComponent<IBaseView>();
		pool.AddComponent<BattleArrayDonwPool>();
		HomeBGCache cache = Child(root, "HomeBGCache").AddComponent<HomeBGCache>();
		cache.gb = Child(cache.gameObject, "HomeBG");
		// The system notice's label under its panel: placed by screen and timed on the root's TimeManager, it outlives levels.
		GameObject notice = Child(root, "ScrollNotice");
		notice.AddComponent<UIPanel>();
		GameObject text = Child(notice, "text");
		text.AddComponent<UILabel>();
		text.AddComponent<FontMoveHComponent>();

		GameObject uiRoot = Child(null, "UI Root (2D)");
		GameObject ui = Child(uiRoot, "UI");
		GameObject loginStart = Child(ui, "LoginStart");
		// LoginManagerController's inspector objects are children of LoginStart.
		GameObject versionBg = Child(loginStart, "versionBg");
		GameObject versionLabel = Child(versionBg, "versionLabel");
		versionLabel.AddComponent<UILabel>();
		GameObject btnList = Child(loginStart, "btnList");
		LoginManagerController login = loginStart.AddComponent<LoginManagerController>();
		login.versionLabel = versionLabel.GetComponent<UILabel>();
		login.personBg = Child(loginStart, "personBg");
		login.logoBg = Child(loginStart, "logoBg");
		login.versionBg = versionBg;
		login.btnList = btnList;
		login.aLiYunBtn = Child(btnList, "aLiYunBtn");
		login.douYerBtn = Child(btnList, "douYerBtn");
		login.dCNBtn = Child(btnList, "dCNBtn");
		login.ucBtn = Child(btnList, "UCBtn");
		login.qqBtn = Child(btnList, "qqBtn");
		login.weixinBtn = Child(btnList, "weixinBtn");
		login.platformSelected = Child(btnList, "platformSelected");

		Child(uiRoot, "SQLiteDataInit").AddComponent<SQLiteDataInit>().loginControl = login;
		Child(uiRoot, "LocalResourceManager").AddComponent<LocalResourceManager>();
		Child(uiRoot, "DownLoadMananger").AddComponent<DownLoadMananger>();
		GameObject audio = Child(uiRoot, "AudioManager");
		AudioManager audioManager = audio.AddComponent<AudioManager>();
		audioManager.bgMusic = Child(audio, "bgMusic").AddComponent<AudioSource>();
		audioManager.bgEffect = Child(audio, "bgEffect").AddComponent<AudioSource>();
		Wake();
	}

	/// <summary>The "loading" scene: a loadingManager with its slider, background texture and tips.</summary>
	public static void BuildLoading()
	{
		GameObject ui = Child(Child(null, "UI Root (2D)"), "UI");
		GameObject tips = Child(ui, "loadingTips");
		loadingManager manager = ui.AddComponent<loadingManager>();
		manager.slider = Child(ui, "slider").AddComponent<UISlider>();
		manager.bgTexture = Child(ui, "bgTexture").AddComponent<UITexture>();
		manager.loadingTips = tips;
		Wake();
	}

	/// <summary>
	/// A battle scene: the main camera carrying BattleController, the background anchor, both teams,
	/// and the UI's wave counter, result banner and skip button.
	/// </summary>
	public static void BuildBattle()
	{
		GameObject camera = Child(null, TagConst.BaseTag.BATTLE_MAIN_CAMERA);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().orthographic = true;
		Child(null, TagConst.BattleBGTag.BATTLE_BG_FLAG).tag = TagConst.BattleBGTag.BATTLE_BG_FLAG;
		GameObject ui = Child(Child(null, "UI Root (2D)"), "UI");
		GameObject groundNumGb = Child(ui, "BattleGroundNum");
		BattleGroundNum groundNum = groundNumGb.AddComponent<BattleGroundNum>();
		groundNum.battleGroundAnimFSM = groundNumGb.AddComponent<PlayMakerFSM>();
		groundNum.notificationObject = camera;
		groundNum.curGroundNumLabel = Child(groundNumGb, "curGroundNum").AddComponent<UILabel>();
		groundNum.totalGroundNumLabel = Child(groundNumGb, "totalGroundNum").AddComponent<UILabel>();
		GameObject resultGb = Child(ui, "BattleResult");
		BattleResultAnim result = resultGb.AddComponent<BattleResultAnim>();
		result.battleResultFSM = resultGb.AddComponent<PlayMakerFSM>();
		result.winMojiSprite = Child(resultGb, "winMoji").AddComponent<UISprite>();
		result.failureMojiSprite = Child(resultGb, "failureMoji").AddComponent<UISprite>();
		GameObject skipBtn = Child(ui, "SkipBtn");
		skipBtn.AddComponent<SkipAnimation>();

		BattleController battle = camera.AddComponent<BattleController>();
		battle.ourTeam = Child(null, "OurTeam").AddComponent<BattleTeam>();
		battle.enemyTeam = Child(null, "EnemyTeam").AddComponent<BattleTeam>();
		battle.battleGroundNum = groundNum;
		battle.battleResultAnim = result;
		battle.skipBtn = skipBtn;
		Wake();
	}

	/// <summary>
	/// The home level: the home and main UI controllers (the main one with its ten UI cameras), the menu
	/// button with its toggle, tweens and dot, a badge for each home flag, the card background and the
	/// clouds (the system notice is on the persistent root).
	/// </summary>
	public static void BuildHome()
	{
		GameObject ui = Child(Child(null, "UI Root (2D)"), "UI");
		ui.AddComponent<HomeUIController>();
		MainUIController main = ui.AddComponent<MainUIController>();
		foreach (System.Reflection.FieldInfo f in typeof(MainUIController).GetFields())
			f.SetValue(main, Child(ui, f.Name).AddComponent<Camera>());
		GameObject menu = Child(ui, "HomeShowButton");
		menu.AddComponent<UIToggle>();
		HomeShowButton showButton = menu.AddComponent<HomeShowButton>();
		showButton.target_1 = Child(menu, "target_1").AddComponent<TweenPosition>();
		showButton.target_2 = Child(menu, "target_2").AddComponent<TweenPosition>();
		showButton.tip = Child(menu, "tip");
		// MsgType's ids of one or two digits are the home buttons' flags; longer ones are their sub-tabs.
		foreach (System.Reflection.FieldInfo f in typeof(MsgType).GetFields())
		{
			int type = (int)f.GetValue(null);
			if (type >= 100)
				continue;
			HomeNewTipsController badge = Child(ui, "button" + type).AddComponent<HomeNewTipsController>();
			badge.type = type;
			badge.tips = Child(badge.gameObject, "tips");
		}
		Child(ui, "HomeBG").AddComponent<HomeBGEffect>();
		GameObject cloud = Child(ui, "MovingCloud");
		cloud.AddComponent<MeshRenderer>();
		cloud.AddComponent<MovingCloud>();
		Wake();
	}

	/// <summary>The empty scene (screen 3) where the new player's guide goes on after the demo battle.</summary>
	public static void BuildEmptyScene()
	{
		Child(null, "EmptyScene").AddComponent<OnlyShowGuideController>();
		Wake();
	}

	public static void RegisterScenes()
	{
		Engine.RegisterScene(SceneSwitch.LOGIN_LEVEL, Build);
		Engine.RegisterScene("loading", BuildLoading);
		// The battle scene has no name in src; it is named after GameUIConfig.Battle, as SceneSwitch names BattleDemo.
		Engine.RegisterScene(BATTLE_LEVEL, BuildBattle);
		Engine.RegisterScene(SceneSwitch.BATTLE_DEMO_LEVEL, BuildBattle);
		Engine.RegisterScene(SceneSwitch.HOME_LEVEL, BuildHome);
		Engine.RegisterScene(SceneSwitch.EMPTY_SCENE_LEVEL, BuildEmptyScene);
	}

	public static int Main(string[] args)
	{
		int frames = 300;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--frames": frames = int.Parse(args[i + 1]); break;
				case "--persistent": Engine.persistentDataPath = System.IO.Path.GetFullPath(args[i + 1]); break;
				case "--streaming": Engine.streamingAssetsPath = System.IO.Path.GetFullPath(args[i + 1]); break;
				default: Console.Error.WriteLine("usage: start [--frames N] [--persistent DIR] [--streaming DIR]"); return 2;
			}
		}
		System.IO.Directory.CreateDirectory(Engine.persistentDataPath);
		RegisterScenes();
		Application.LoadLevel(SceneSwitch.LOGIN_LEVEL);
		int ran = Engine.Run(frames);
		// What the screen shows at the end: the texts of the labels in view.
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (label.gameObject.activeInHierarchy && !string.IsNullOrEmpty(label.text))
				Debug.Log("on screen: " + label.text);
		Debug.Log("start: " + ran + " frames, " + (Engine.quitRequested ? "quit" : "frame limit"));
		return 0;
	}
}
