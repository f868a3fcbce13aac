/*
 * A lazily created singleton that opens the Midas touch window as a popup and passes the caller's
 * button delegate to its MidasTouchComponent. The popup is shown before the delegate is assigned,
 * both within the same call.
 */
using UnityEngine;

public class MidasTouchController
{
    private static MidasTouchController instance = null;
    public static MidasTouchController GetInstance()
    {
        if (instance == null)
        {
            instance = new MidasTouchController();
        }
        return instance;
    }

    public void PopUpMidasWindow(MidasTouchComponent.ClickMidasButtonDelegate _clickMidasButtonDelegate = null, GameObject parent = null)
    {
        GameObject obj = (GameObject)Object.Instantiate(ResManager.LoadRes("Prefab/Common/MidasTouch"));
        GameUtils.PopupComponent(obj, null, true, 1000);
        MidasTouchComponent midasTouchComponent = obj.GetComponent<MidasTouchComponent>();
        midasTouchComponent.clickMidasButtonDelegate = _clickMidasButtonDelegate;
    }
}
