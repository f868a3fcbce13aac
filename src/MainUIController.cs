/*
 * Switches the main screen between sections by camera. Each enter method disables all ten cameras,
 * then enables its own, so exactly one is left on. Start clears the loading tip and starts the
 * scrolling notice. No camera field is null-checked, so all must be assigned in the Inspector.
 */
using UnityEngine;

public class MainUIController : MonoBehaviour
{
    //基本UI
    public Camera homeUICamera = null;
    /// <summary>
    /// One camera per section, and only that section's enter method turns it on.
    /// </summary>
    public Camera activityUICamera = null;
    public Camera awardUICamera = null;
    public Camera unionUICamera = null;
    public Camera storeUICamera = null;
    public Camera formUICamera = null;
    public Camera fightUICamera = null;
    public Camera socialUICamera = null;
    public Camera bagUICamera = null;
    public Camera othersUICamera = null;

    void Start()
    {
        print("main ui controller starting");
        // The home level is up: the mask shown before toHome goes, and the system notice starts.
        NetDataRequestTip.removeLoading();
        FontMoveHComponent.getInstance().StartScroll();
    }

    void Update()
    {
    }

    //接收某些事件，处理
    public void enterHomeUI()
    {
        print("enter home ui");
        // Turning every camera off first keeps the previous section from staying visible.
        disableAllCamera();
        homeUICamera.enabled = true;
    }

    public void enterActivityUI()
    {
        print("enter activity ui");
        disableAllCamera();
        activityUICamera.enabled = true;
    }

    public void enterAwardUI()
    {
        print("enter award ui");
        disableAllCamera();
        awardUICamera.enabled = true;
    }

    public void enterUnionUI()
    {
        print("enter union ui");
        disableAllCamera();
        unionUICamera.enabled = true;
    }

    public void enterStoreUI()
    {
        print("enter store ui");
        disableAllCamera();
        storeUICamera.enabled = true;
    }

    public void enterFormUI()
    {
        print("enter activity ui");
        disableAllCamera();
        formUICamera.enabled = true;
    }

    public void enterFightUI()
    {
        print("enter fight ui");
        disableAllCamera();
        fightUICamera.enabled = true;
    }

    public void enterSocialUI()
    {
        print("enter social ui");
        disableAllCamera();
        socialUICamera.enabled = true;
    }

    public void enterBagUI()
    {
        print("enter bag ui");
        disableAllCamera();
        bagUICamera.enabled = true;
    }

    public void enterOthersUI()
    {
        print("enter others ui");
        disableAllCamera();
        othersUICamera.enabled = true;
    }

    //关闭所有Camera
    void disableAllCamera()
    {
        // The order does not matter, since all ten are set to false before the caller enables one.
        homeUICamera.enabled = false;
        activityUICamera.enabled = false;
        awardUICamera.enabled = false;
        unionUICamera.enabled = false;
        storeUICamera.enabled = false;
        formUICamera.enabled = false;
        fightUICamera.enabled = false;
        socialUICamera.enabled = false;
        bagUICamera.enabled = false;
        othersUICamera.enabled = false;
    }
}
