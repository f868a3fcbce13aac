/*
 * Exercises shared UI and engine services on a started scene: popup stacking under masks, timed
 * tips, the event dispatcher's delivery on the tick, version and unlock checks, and a
 * camera-driven scroll bar. Time moves only through Engine.Step and Engine.RunFrames, so an effect
 * queued for a later frame is asserted only after a step. PersistentRoot.StartScene runs before
 * any UI is touched; the scroll bar test builds its objects by hand instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class CoreTests : GameTest
{
	/// <summary>
	/// Passing true includes inactive tips, so a hidden tip still counts until it is removed from
	/// the root.
	/// </summary>
	static MsgTipsItem[] Tips()
	{
		return PublicGameObject.publicGameObj.GetComponentsInChildren<MsgTipsItem>(true);
	}

	[Fact]
	public void PopupsStackUnderMasksAndClose()
	{
		PersistentRoot.StartScene();
		GameObject uiRoot = PublicGameObject.publicGameObj;

		// Stone is opened first and silver second, so silver is the popup on top.
		RechargeManager.GetInstance().PopUpStoneWindow();
		RechargeManager.GetInstance().PopUpSilverWindow();
		MaskPanel[] masks = uiRoot.GetComponentsInChildren<MaskPanel>(true);
		Assert.Equal(2, masks.Length);
		// Each popup sits as the first child of its own mask.
		GameObject stone = masks[0].transform.GetChild(0).gameObject, silver = masks[1].transform.GetChild(0).gameObject;
		// Only the top mask stays active; the one below is hidden while covered.
		Assert.False(masks[0].gameObject.activeSelf);
		Assert.True(masks[1].gameObject.activeSelf);
		// The top popup's panel depth is 1000, below the alert's 2000 further down.
		Assert.Equal(1000, silver.GetComponent<UIPanel>().depth);

		// Closing the top popup removes it with its mask and shows the one below again.
		GameUtils.removePopupComponent(silver);
		// Unity destroys objects at the end of a frame, so Unity's == null on the removed popup
		// and its mask only holds after this step.
		Engine.Step();
		Assert.True(silver == null && masks[1] == null);
		Assert.True(masks[0].gameObject.activeSelf);
		GameUtils.removePopupComponent(stone);
		Engine.Step();
		Assert.Empty(uiRoot.GetComponentsInChildren<MaskPanel>(true));

		// The alert window: on a mask that a click does not close.
		AlertConfirmController.GetInstance().pushAlertMsg("msg");
		ConfirmWindow window = PublicGameObject.publicGameObj.GetComponentInChildren<ConfirmWindow>();
		Assert.Equal(2000, window.GetComponent<UIPanel>().depth);
		// The click goes to the alert's parent, which is its mask.
		window.transform.parent.gameObject.SendMessage("OnClick");
		Engine.Step();
		// The window is still alive one frame after the click, so this mask does not close on a
		// click.
		Assert.True(window != null);
	}

	[Fact]
	public void TipsShowTheirTextForTheirSeconds()
	{
		PersistentRoot.StartScene();

		GameUtils.showTipsMsg("hello", 1f);
		Assert.Empty(Tips());
		// The tip appears only after one step, not during the showTipsMsg call.
		Engine.Step();
		Assert.Equal("hello", Tips().Single().label.text);

		// Frame = 1/30 s: still there after 0.9 s, gone after 1.1 s.
		Engine.RunFrames(26);
		Assert.Single(Tips());
		// Six more frames make 33 frames, which is 1.1 s, past the tip's 1 s.
		Engine.RunFrames(6);
		Assert.Empty(Tips());
	}

	[Fact]
	public void EventsReachListenersOnTheTick()
	{
		PersistentRoot.StartScene();
		EventDispatcher dispatcher = EventDispatcher.GetInstance();
		List<string> got = new List<string>();

		// A request route: each event goes to the oldest waiting listener, once.
		dispatcher.RegistEventListener("r", eb => got.Add("a" + eb.eventValue));
		dispatcher.RegistEventListener("r", eb => got.Add("b" + eb.eventValue));
		// The dispatch runs on a worker thread and is waited on, yet nothing arrives until Step,
		// so listeners run on the tick.
		Task.Run(() => dispatcher.DispatchEvent("r", 1)).Wait();
		Assert.Empty(got);
		Engine.Step();
		// Listener a took event 1 and was removed, so b is now the oldest waiting listener.
		Assert.Equal(new[] { "a1" }, got);
		dispatcher.DispatchEvent("r", 2);
		dispatcher.DispatchEvent("r", 3);
		Engine.Step();
		// After b takes event 2 no listener is left, so event 3 is not delivered at this tick.
		Assert.Equal(new[] { "a1", "b2" }, got);

		// A const route: every listener gets every event and stays.
		got.Clear();
		// The route is made const before its listeners are registered.
		dispatcher.RegistConstRoute("p");
		dispatcher.RegistEventListener("p", eb => got.Add("c" + eb.eventValue));
		dispatcher.RegistEventListener("p", eb => got.Add("d" + eb.eventValue));
		dispatcher.DispatchEvent("p", 1);
		dispatcher.DispatchEvent("p", 2);
		Engine.Step();
		// Events arrive in dispatch order, and each goes to the listeners in registration order.
		Assert.Equal(new[] { "c1", "d1", "c2", "d2" }, got);
	}

	[Fact]
	public void VersionsAndFunctionUnlocksCompare()
	{
		// The minor number outranks the patch number, so 1.0.9 is lower than 1.1.0 despite the
		// patch of 9.
		Assert.True(GameUtils.ConvertVersionInt("1.0.9") < GameUtils.ConvertVersionInt("1.1.0"));
		Assert.False(GameUtils.ConvertVersionInt("1.2.0") < GameUtils.ConvertVersionInt("1.1.9"));

		PersistentRoot.StartScene();
		ConfigDb.Load(
			"CREATE TABLE FunctionLevel (symbol INTEGER, openFunc INTEGER, openLevel INTEGER, description TEXT)",
			"INSERT INTO FunctionLevel VALUES (1, 1, 10, 'a'), (27, 27, 20, 'b')");
		Player player = new Player();
		// Level 15 lies between the open levels 10 and 20 in the table.
		player.level = 15;
		PlayerDataManager.GetInstance().SetPlayerInfo(player);

		Assert.True(GameUtils.checkOpenFunction(1, true, "该功能{0}级开放！"));
		// Symbol 5 has no FunctionLevel row, and the check still passes.
		Assert.True(GameUtils.checkOpenFunction(5, true, "该功能{0}级开放！"));
		// With false as the second argument the failed check shows no tip, as the step and the
		// empty tip list below confirm.
		Assert.False(GameUtils.checkOpenFunction(27, false, "该功能{0}级开放！"));
		Engine.Step();
		Assert.Empty(Tips());
		Assert.False(GameUtils.checkOpenFunction(27, true, "该功能{0}级开放！"));
		Engine.Step();
		// The {0} in the format is replaced by row 27's openLevel of 20.
		Assert.Equal("该功能20级开放！", Tips().Single().label.text);
	}

	[Fact]
	public void CameraScrollBarShowsTheShareOfTheContentInView()
	{
		DragCameraScrollBar scroll = new GameObject("list").AddComponent<DragCameraScrollBar>();
		scroll.verticalScrollBar = new GameObject("bar").AddComponent<UIScrollBar>();
		scroll.itemParent = new GameObject("items");
		// Thirty items at perLineNum 3 give 10 lines.
		for (int i = 0; i < 30; i++) new GameObject("item").transform.parent = scroll.itemParent.transform;
		scroll.perLineNum = 3;
		scroll.lineHeight = 100;
		scroll.moveCamera = new GameObject("camera").AddComponent<Camera>();
		// The first step lets the new components start before the camera is moved.
		Engine.Step();
		scroll.moveCamera.transform.localPosition = new Vector3(0, -180, 0);
		Engine.Step();
		// 10 lines of 100 under a 640 high camera: 640 of 1000 in view, the camera halfway down the 360 left.
		Assert.Equal(0.64f, scroll.verticalScrollBar.barSize, 3);
		// The camera is 180 down a scrollable range of 1000 − 640 = 360, so the value is 180 / 360
		// = 0.5.
		Assert.Equal(0.5f, scroll.verticalScrollBar.value, 3);
	}
}
