/*
 * Plays the refining effect. The prefab is instantiated under evolveAENode, and its first child's
 * AnimEventListener receives DestroyAE as the third handler. When that handler runs,
 * GuideController.HiddenGuideMask(true) is called, the whole instance is destroyed and the stored
 * callback runs.
 */
using UnityEngine;

public class SutraRefineAEManager : MonoBehaviour {
    public delegate void VoidDelegate();
    public Object evolveAE;
    public GameObject evolveAENode;

    private VoidDelegate evolveAEOver = null;

    private GameObject maskPanel;
    public void StartSutraRefineAE(VoidDelegate aeOverCallback) {
        evolveAEOver = aeOverCallback;
        StartSutraRefineAnim();
    }

    /// <summary>
    /// 经书炼化特效
    /// </summary>
    private void StartSutraRefineAnim() {
        GameObject one = NGUITools.AddChild(evolveAENode, (GameObject)evolveAE);
        GameObject two = one.transform.GetChild(0).gameObject;
        two.GetComponent<AnimEventListener>().InitAnimEventListener(null, null, DestroyAE);
    }

    public void DestroyAE(GameObject animObj){
	    GuideController.GetInstance().HiddenGuideMask(true);
        // animObj is the spawned prefab's first child, so its parent is the instantiated root.
        NGUITools.Destroy(animObj.transform.parent.gameObject);
        DestroyMaskPanel();
        if (evolveAEOver != null)
        {
            evolveAEOver();
        }
	}

    private void DestroyMaskPanel() {
        if (maskPanel != null)
        {
            Object.Destroy(maskPanel);
            maskPanel = null;
        }
    }
}
