/*
 * Treats view 3 as current, ends the stored step, then shows two steps in turn: the first one's
 * finish shows the next, and that one's finish goes home.
 */
using UnityEngine;

public class OnlyShowGuideController : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GuideController.GetInstance().curViewId = 3;
		//不知道引导点击到哪儿，暂时思路是这样，调到点击创角那儿
		GuideController.GetInstance().setNextGuideAndHidden();
		GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, showInputName);
	}

	public void showInputName()
	{
		GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, GoToHome);
	}

	//到主页的调这个方法
	private void GoToHome()
	{
		NetDataRequestTip.showLoading();
		SceneSwitch.GetInstance().toHome();
	}
}
