/*
 * Hooks the back button in Start; a click logs, invokes goBackPreviousUIDelegate, then destroys
 * this view.
 */
using UnityEngine;

public class SettingMenuStrategyView : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gobackButton.GetComponent<UIEventListener>().onClick = GobackButtonHandler;
	}
	public UIButton gobackButton;
	
	public void GobackButtonHandler(GameObject gb){
		GLogger.Log("GobackButtonHandler");
		// Must be assigned before the click, or invoking null throws and the view is not
		// destroyed.
		goBackPreviousUIDelegate();
		Destroy(gameObject);
	}
	
	public delegate void GoBackPreviousUI();
	public GoBackPreviousUI goBackPreviousUIDelegate;
}
