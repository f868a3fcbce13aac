/*
 * Drives KD login and payment on Android. Awake checks the network and either runs Init or shows
 * an alert whose callback quits the app. Init finds the UCBtn object, wires its click to
 * GotoKDLogin, hides it and enables the login controller. GotoKDLogin and GotoKDPay call the Java
 * activity, while LoginResult and RechargeKDCallback turn returned strings into MyApp state and
 * delegate calls.
 */
using System;
using UnityEngine;
using LitJson;

public class KDPlatform : MonoBehaviour
{

    public delegate void LoginCallBack(string sid);
    public LoginCallBack loginCallBack;


    public delegate void RechargeCallback(bool isSuccess);
    public RechargeCallback rechargeCallback;

    public delegate void CallLoginBack();
    public CallLoginBack callLoginBack;

    [HideInInspector]
    public GameObject ucBtn;
    public void Awake()
    {
        // Only network codes 1 or 2 lead to Init; any other value shows the quit alert.
        if (GameUtils.CheckNetWork() == 1 || GameUtils.CheckNetWork() == 2)
        {
            Init();
        }
        else
        {
            AlertConfirmController.GetInstance().pushAlertMsg("无法连接到网络，请查看网络设置！", ErrorCallBack, null, null, true, null);
        }
    }
    public void Init()
    {
        GLogger.Log("===============>>>>>>KD 登录");
        // The button is hidden right after its click is wired, so GotoKDLogin runs only once
        // something else activates it again.
        ucBtn = GameObject.Find("UCBtn");
        UIEventListener.Get(ucBtn).onClick = GotoKDLogin;
        ucBtn.gameObject.SetActive(false);
        ((LoginManagerController)GameObject.Find("LoginStart").GetComponent("LoginManagerController")).enabled = true;
    }
    void ErrorCallBack(bool click)
    {

        Application.Quit();

    }
    public void GotoKDLogin(GameObject gb)
    {
        GLogger.Log("===============>>>>>>KD 登录");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("gotoLogin");
            }
        }
    }

    public void LoginResult(string str)
    {
        GLogger.Log("===============>>>>>>KD  登录 回调");
        char[] delimiterChars = { '*' };
        // Expects true*sid*userName*loginTime; for "true*s1*u1*t1" sid is s1, u1 is also saved in
        // PlayerPrefs under KDUserName, and loginTime is t1.
        string[] ss = str.Split(delimiterChars);
        GLogger.Log("===============>>>>>>KD" + ss[0]);
        if (ss[0] == "true")
        {
            GLogger.Log("===============>>>>>>KD 登录 回调 成功");
            MyApp myApp = MyApp.GetInstance();
            myApp.sid = ss[1];
            PlayerPrefs.SetString("KDUserName", ss[2]);
            GLogger.Log("===============>>>>>>KD  " + ss[2]);
            myApp.userName = ss[2];
            myApp.loginTime = ss[3];
            // appKey is set to a fixed string rather than to a value from the result.
            myApp.appKey = "YOUR_KD_APP_KEY";

            ((LoginManagerController)GameObject.Find("UI Root (2D)/UI/LoginStart").GetComponent("LoginManagerController")).enabled = true;

            // callLoginBack is raised only on success; failure just shows a tip.
            if (callLoginBack != null)
                callLoginBack();

        }
        else
        {
            GameUtils.showTipsMsg("登录失败！", 2);
        }
    }


    public void GotoKDPay(string productName, string extInfo, float productPrice)
    {
        GLogger.Log("KD支付");
        string serverId = PlayerPrefsManager.GetInstance().playerData.serverId.ToString();
        string roleId = PlayerDataManager.GetInstance().GetPlayerInfo().playerId.ToString();
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Arguments in order: role id, price text, server id, the product name twice, then
                // extInfo.
                jo.Call("gotoPay", new object[] { roleId, productPrice.ToString(), serverId, productName, productName, extInfo });
            }
        }
    }


    public void RechargeKDCallback(string isSuccess)
    {
        GLogger.Log("KD回调");
        // Only the exact text "true" is success.
        bool _isSuccess = isSuccess == "true";
        if (rechargeCallback != null)
            rechargeCallback(_isSuccess);
    }


}
