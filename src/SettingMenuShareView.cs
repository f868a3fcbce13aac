/*
 * Connects two NGUI buttons in Start through their UIEventListener components, which each button
 * must carry. The share button only logs; cancel logs and destroys this object and its parent.
 */
using UnityEngine;

public class SettingMenuShareView : MonoBehaviour {

	// Use this for initialization
	void Start () {
		friendsCircleButton.GetComponent<UIEventListener>().onClick = FriendsCircleButtonHandler;
		cancelButton.GetComponent<UIEventListener>().onClick = CancelButtonHandler;
	}
	
	public UIButton friendsCircleButton;
	public UIButton cancelButton;
	
	public void FriendsCircleButtonHandler(GameObject gb)
	{
		GLogger.Log("FriendsCircleHandler");
	}
	
	public void CancelButtonHandler(GameObject gb)
	{
		GLogger.Log("CancelHandler");
		Destroy(gameObject.transform.parent.gameObject);
		Destroy(gameObject);
	}
}
