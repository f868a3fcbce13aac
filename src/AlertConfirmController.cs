using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows alert messages one at a time in a ConfirmWindow; a message pushed while one is open waits
/// in a queue and is shown when the open one closes. The window's answer (true = confirm) goes to
/// the message's callback.
/// </summary>
public class AlertConfirmController
{
	private static AlertConfirmController instance;

	private Queue<ConfirmWindow.ConfirmWindowData> msgQueue = new Queue<ConfirmWindow.ConfirmWindowData>();
	private bool isShowing = false;

	public static AlertConfirmController GetInstance()
	{
		if (instance == null)
		{
			instance = new AlertConfirmController();
		}
		return instance;
	}

	/// <summary>
	/// confirmName, cancelName and titleName replace the window's default texts when given; center
	/// shows the confirm button alone.
	/// </summary>
	public void pushAlertMsg(string msg, Action<bool> callback = null, string confirmName = null, string cancelName = null, bool center = false, string titleName = null)
	{
		ConfirmWindow.ConfirmWindowData.ClickBtnCallBack clickCallBack = callback == null ? null : new ConfirmWindow.ConfirmWindowData.ClickBtnCallBack(callback);
		msgQueue.Enqueue(new ConfirmWindow.ConfirmWindowData(msg, null, confirmName, cancelName, clickCallBack, center, titleName));
		if (!isShowing)
		{
			ShowNext();
		}
	}

	private void ShowNext()
	{
		if (msgQueue.Count == 0)
		{
			isShowing = false;
			return;
		}
		isShowing = true;
		GameObject windowObj = (GameObject)GameObject.Instantiate(ResManager.LoadRes(BaseRes.RES_CONFIRM_WINDOW_PREFAB));
		ConfirmWindow window = windowObj.GetComponent<ConfirmWindow>();
		// The buttons call the window as the prefab's buttons do.
		UIEventListener.Get(window.confirmBtn.gameObject).onClick = go => window.ConfirmBtnClick();
		UIEventListener.Get(window.cancelBtn.gameObject).onClick = go => window.CancelBtnClick();
		window.showNextconfirm = ShowNext;
		window.StartShowMsg(msgQueue.Dequeue());
	}
}
