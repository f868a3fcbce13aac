/*
 * Gates input on a fixed list of buttons and fronts a shadow overlay and a network tip object.
 * Prevent and Resume toggle enabled on the NGUI button, scale, offset, sound and message
 * components of each listed object, and leave other components alone. ShowShadow and HideShadow
 * send the PlayMaker FSM its "show" and "hide" events.
 */
using UnityEngine;

public class ShowAndTouchManager : MonoBehaviour {

    public PlayMakerFSM shadowGameFSM;
    public GameObject tipGameObject;
    public GameObject[] uiButtonArray;  //需要控制触摸的按钮

    /// <summary>
    /// 禁止触摸其他界面的按钮
    /// </summary>
    public void PreventAllOtherTouches()
    {
        foreach (GameObject obj in uiButtonArray)
        {
            MonoBehaviour[] monoBehaviourArray = obj.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour mb in monoBehaviourArray)
            {
                if (mb is UIButton || mb is UIButtonScale || mb is UIButtonOffset || mb is UIPlaySound || mb is UIButtonMessage)
                {
                    mb.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Re-enables every matching component, including ones that were already disabled before
    /// PreventAllOtherTouches ran.
    /// </summary>
    public void ResumeAllOtherTouches()
    {
        foreach (GameObject obj in uiButtonArray)
        {
            MonoBehaviour[] monoBehaviourArray = obj.GetComponents<MonoBehaviour>();
            foreach (MonoBehaviour mb in monoBehaviourArray)
            {
                if (mb is UIButton || mb is UIButtonScale || mb is UIButtonOffset || mb is UIPlaySound || mb is UIButtonMessage)
                {
                    mb.enabled = true;
                }
            }
        }
    }

    public void ShowShadow()
    {
        shadowGameFSM.SendEvent("show");
    }

    public void HideShadow()
    {
        shadowGameFSM.SendEvent("hide");
    }

    public void ShowNetTip()
    {
        tipGameObject.SetActive(true);
    }

    public void HideNetTip()
    {
        tipGameObject.SetActive(false);
    }
}
