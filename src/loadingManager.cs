/*
 * Runs in the loading scene: it shows the screen capture stored by LoadingScene as the background
 * and starts loading that component's Level asynchronously. Tips are shown only for a few UI ids.
 */
using System.Collections;
using UnityEngine;




public class loadingManager : MonoBehaviour {
	
	public UISlider slider;
    public float toprogress;
    public UITexture bgTexture;
    public GameObject loadingTips;
    private LoadingScene loads;
   
    void Start() {
        
        loads = PublicGameObject.publicGameObj.GetComponentInChildren<LoadingScene>();
		bgTexture.mainTexture = loads.loadingBG;
        toprogress = 0.0f;
        Application.LoadLevelAsync(loads.Level);

        int curUI = SceneSwitch.curUI;
        // Tips are shown only when curUI is 9, 2, 6 or 12.
        if (curUI == 9 ||            
            curUI == 2 || 
            curUI == 6 || 
            curUI == 12)
        {
            loadingTips.SetActive(true);
        }
        else {
            loadingTips.SetActive(false);
        }
        
    }
  

    private IEnumerator Init() {

		string level = loads.Level;
		GLogger.Log (level);

		AsyncOperation load = Application.LoadLevelAsync(level);       
		yield return null;
     
        slider.value = 1;
    }
}
