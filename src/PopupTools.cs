/*
 * Keeps popups as a stack of mask panels. Each popup is wrapped in a new mask under a parent, all
 * earlier masks are hidden, and the mask goes on the end of a static list. Removing a popup
 * destroys its mask and reactivates the mask now on top.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupTools{
	/// <summary>
	/// Masks in opening order; only the last one is meant to be active.
	/// </summary>
	private static List<GameObject> maskList = new List<GameObject>();
	//Popup子组件
	public static void PopupComponent(GameObject childObject,GameObject parent = null,bool isModel = true){
		if(parent==null){
			parent = PublicGameObject.publicGameObj;
		}
		
		GameObject maskPanelObj = (GameObject)GameObject.Instantiate(ResManager.LoadRes("Prefab/Common/MaskPanel"));
		maskPanelObj.GetComponent<MaskPanel>().disableOnClick(isModel);//设置点击事件遮罩能否关闭面板的属性
		
		// Every earlier mask is deactivated, not just the newest, so only the new popup shows.
		HiddenLastPopupPanel();
		
		maskPanelObj.transform.parent = parent.transform;
		maskPanelObj.layer = parent.gameObject.layer;
		
		maskPanelObj.transform.localPosition = new Vector3(0, 0, -40);
		maskPanelObj.transform.localRotation = Quaternion.identity;
		maskPanelObj.transform.localScale = Vector3.one;
		// The child now sits under the mask, so destroying the mask destroys the child too.
		childObject.transform.parent = maskPanelObj.transform;
		childObject.transform.localPosition = Vector3.zero;
		childObject.transform.localRotation = Quaternion.identity;
		childObject.transform.localScale = Vector3.one;
		childObject.layer = maskPanelObj.layer;
		
		
		maskList.Add(maskPanelObj);
	}
	
	//隐藏父容器
	private static void HiddenLastPopupPanel(){
		if(maskList.Count!=0){
			for(int i=0; i<maskList.Count; i++){
				maskList[i].SetActive(false);
			}
		}
	}
	
	//消除
	public static void removePopupComponent(GameObject popupChild){
		// Expects popupChild to sit directly under its mask; destroying that parent removes both.
		NGUITools.Destroy(popupChild.transform.parent.gameObject);
		ShowNextPopup();
	}

    public static void ShowNextPopup() 
	{
        if (maskList.Count > 0) {
            // Drops the last entry on the assumption that it is the mask just destroyed, so popups
            // must close in reverse order of opening.
            maskList.RemoveAt(maskList.Count - 1);
        }
        GLogger.Log("-==========ShowNextPopup======ShowNextPopup" + maskList.Count);
        if (maskList.Count <= 0) return;
			maskList[maskList.Count - 1].SetActive(true);
         GLogger.Log("-==========ShowNextPopup====2222==ShowNextPopup" + maskList.Count);
	}
}
