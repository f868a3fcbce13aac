/*
 * On a share result message, logs it and requests the player's share result from the server; the
 * reply callback only logs.
 */
using UnityEngine;

public class shareResult : MonoBehaviour {
	public void allShareResults(string s){
		GLogger.Log("sharesuess==========="+"alnovia"+s);
		NetManager.TaskDataReq.GetInstance ().GetShareResult (PlayerDataManager.GetInstance ().GetPlayerInfo ().playerId, new EventDispatcher.EventCallback(shareResultCallBack));
	}
	
	private void shareResultCallBack(EventBase eb){
		GLogger.Log ("share success in u3d !");
	}
}
