/*
 * Builds a server picker from a list. The server saved in player prefs, if found, gets an item
 * under myServer, and every list entry gets an item under allServer. Clicking an item calls the
 * supplied handler, then removes this popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ServerListView : MonoBehaviour
{

	public UITable myServer, allServer;
	private GameObject serverListPrefab;
	private UIEventListener.VoidDelegate clickServerItem;

	public void SetInfo(List<ServerInfo> serverList, UIEventListener.VoidDelegate ClickServerItemHandler)
	{
		// A null or empty list returns before the handler is stored or any item is made.
		if (serverList == null || serverList.Count <= 0) {
			return;
		}
		clickServerItem = ClickServerItemHandler;
		// The prefab is loaded once and reused on later calls.
		if (null == serverListPrefab) {
			serverListPrefab = ResManager.LoadRes ("Prefab/Login/LoginServer") as GameObject; 
		}
		ServerInfo flagServer = ServerList.GetServerInfo (PlayerPrefsManager.GetInstance ().playerData.serverId);
		if (flagServer != null) {
			GameObject obj = NGUITools.AddChild (myServer.gameObject, serverListPrefab);
			SetServerItem (obj, flagServer);
		}
		// Items are appended; existing children are not cleared first.
		for (int i = 0; i < serverList.Count; i++) {
			GameObject obj = NGUITools.AddChild (allServer.gameObject, serverListPrefab);
			SetServerItem (obj, serverList [i]);
		}
		myServer.Reposition ();
		allServer.Reposition ();
	}

	private void SetServerItem(GameObject serverObj, ServerInfo serverInfo)
	{
		LoginServerItemView item = serverObj.GetComponent<LoginServerItemView> ();
		// An object without LoginServerItemView gets neither data nor a click handler.
		if (item != null) {
			item.SetInfo (serverInfo);
			serverObj.GetComponent<UIEventListener> ().onClick = ClickServerItem;
		}
	}

	private void ClickServerItem(GameObject go)
	{
		if (clickServerItem != null) {
			clickServerItem (go);
		}
		GameUtils.removePopupComponent(gameObject);
	}
}
