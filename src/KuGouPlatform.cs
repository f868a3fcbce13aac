/*
 * Drives KuGou login and payment on Android through the current Java activity. Awake runs Init
 * only when the network check gives 1 or 2; otherwise it shows an alert whose callback quits the
 * app. Init wires ucBtn to GotoKuGouLogin and hides it, and ShowLoginBtn toggles it from a string.
 * LoginResult stores user name, login time and token on MyApp before it re-enables the login
 * controller.
 */
using System;
using UnityEngine;
using LitJson;

public class KuGouPlatform : MonoBehaviour
{

    public delegate void LoginCallBack();
    public LoginCallBack loginCallBack;


    public delegate void RechargeCallback(bool isSuccess);
    public RechargeCallback rechargeCallback;

    public delegate void CallLoginBack();
    public CallLoginBack callLoginBack;
    /// <summary>
    /// Init uses this button without looking it up, so it has to be assigned before Awake runs.
    /// </summary>
    public GameObject ucBtn;

    public void Awake()
    {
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
        Debug.Log("===============>>>>>>KuGou 初始化");
        UIEventListener.Get(ucBtn).onClick = GotoKuGouLogin;
        ucBtn.gameObject.SetActive(false);
        ((LoginManagerController)GameObject.Find("LoginStart").GetComponent("LoginManagerController")).enabled = true;
    }
    void Start()
    {

    }
    void ErrorCallBack(bool click)
    {

        Application.Quit();

    }
    /// <summary>
    /// Any value other than the exact text "true" hides the button.
    /// </summary>
    public void ShowLoginBtn(string st)
    {
        if (st == "true")
        {
            ucBtn.SetActive(true);
        }
        else
        {
            ucBtn.SetActive(false);
        }
    }

    public void GotoKuGouLogin(GameObject gb)
    {
        Debug.Log("wm===============>>>>>>KuGou 登录 开始");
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
        Debug.Log("===============>>>>>>KuGou  登录 回调");
        char[] delimiterChars = { '*' };
        // Expects true*userName*loginTime*token; "true*u1*t1*k1" gives userName u1, loginTime t1
        // and token k1.
        string[] ss = str.Split(delimiterChars);
        Debug.Log("===============>>>>>>KuGou" + ss[0]);
        if (ss[0] == "true")
        {
            Debug.Log("===============>>>>>>KuGou 登录 回调 成功");
            MyApp myApp = MyApp.GetInstance();
            myApp.userName = ss[1];
            myApp.loginTime = ss[2];
            myApp.token = ss[3];
            Debug.Log("===============>>>>>>KuGou " + myApp.userName);
            // The login button is hidden again once login succeeds, before the controller is
            // enabled and callLoginBack runs.
            ucBtn.gameObject.SetActive(false);
            ((LoginManagerController)GameObject.Find("UI Root (2D)/UI/LoginStart").GetComponent("LoginManagerController")).enabled = true;

            if (callLoginBack != null)
                callLoginBack();

        }
        else
        {
            GameUtils.showTipsMsg("登录失败！", 2);
        }
    }


    public void GotoKugouPay(string productName, string extInfo, float productPrice)
    {
        Debug.Log("KuGou支付");
        string serverId = PlayerPrefsManager.GetInstance().playerData.serverId.ToString();
        string roleId = PlayerDataManager.GetInstance().GetPlayerInfo().playerId.ToString();
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Only the price as text and extInfo are passed to the Java gotoPay method.
                jo.Call("gotoPay", new object[] { productPrice.ToString(), extInfo });
            }
        }
    }


    public void RechargeKuGouCallback(string isSuccess)
    {
        Debug.Log("KuGou支付回调");
        // Only the exact text "true" is success; rechargeCallback gets false for anything else.
        bool _isSuccess = isSuccess == "true";
        if (rechargeCallback != null)
            rechargeCallback(_isSuccess);
    }

    /// <summary>
    /// Static, so it can be called without a KuGouPlatform instance; it only forwards to the Java
    /// getEnterGameStatics method.
    /// </summary>
    public static void getEnterGameStatics()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("getEnterGameStatics");
            }
        }
    }
}
