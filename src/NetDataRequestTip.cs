using UnityEngine;

/// <summary>
/// The waiting mask shown while a request or load is under way. Calls are counted: the mask goes
/// away when every showLoading has had its removeLoading.
/// </summary>
public class NetDataRequestTip
{
	private static GameObject loadingObj;
	private static int count = 0;

	public static void showLoading()
	{
		count++;
		// A destroyed mask (its level was unloaded) compares equal to null and is made again.
		if (loadingObj == null)
		{
			loadingObj = NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes(BaseRes.RES_OPRATION_MASKPANEL_PREFAB) as GameObject);
		}
	}

	public static void removeLoading()
	{
		count--;
		if (count <= 0)
		{
			count = 0;
			if (loadingObj != null)
			{
				GameObject.Destroy(loadingObj);
			}
			loadingObj = null;
		}
	}
}
