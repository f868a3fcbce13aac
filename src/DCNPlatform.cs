/*
 * Bridges DCN login and payment between the game and the Android activity. Outgoing calls go
 * through UnityPlayer.currentActivity. LoginDCN and RechargeDcnCallback turn returned text into
 * stored credentials or a success flag, then raise the public delegates, so callers should assign
 * those delegates before starting a login or payment.
 */
using UnityEngine;

public class DCNPlatform : MonoBehaviour
{
    //platform, name, openId,token, nickname
    private string platform;
    private string name;
    private long openId;
    private string token;
    private string nickname;

    public delegate void LoginDCNCallBack();
    public LoginDCNCallBack loginDCNCallBack;

    public delegate void RechargeDCNCallBack(bool isSuccess);
    public RechargeDCNCallBack rechargeDCNCallBack;

    public void DCNLogin()
    {
        GLogger.Log("");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("loginWithDCN");
            }
        }
    }

    private void LoginDCN(string str)
    {
        char[] delimiterChars = { '*' };
        // Expects '*'-separated parts: the platform first, then four parts whose value sits
        // between the first two double quotes, e.g. a part x"abc" splits on '"' into x, abc and an
        // empty tail, so element 1 gives abc.
        string[] ss = str.Split(delimiterChars);

        char[] delimiterCharArray = { '\"' };
        if (ss.Length > 0)
        {
            platform = ss[0];
            name = ss[1].Split(delimiterCharArray)[1];
            // long.Parse throws if the quoted openId is not a whole number.
            openId = long.Parse(ss[2].Split(delimiterCharArray)[1]);
            token = ss[3].Split(delimiterCharArray)[1];
            nickname = ss[4].Split(delimiterCharArray)[1];
        }
        GLogger.Log("登陆成功回调");
        MyApp.GetInstance().mid = openId;
        MyApp.GetInstance().token = token;

        // The openId and token become the stored account and password, are persisted, and the
        // login platform is switched to TYPE_DL.
        PlayerPrefsManager.GetInstance().playerData.account = MyApp.GetInstance().mid.ToString();
        PlayerPrefsManager.GetInstance().playerData.password = MyApp.GetInstance().token;
        GameUtils.SetPlayerPrefs();
        GlobalConfig.loginPlatform = PlatformType.TYPE_DL;

        if (loginDCNCallBack != null) { loginDCNCallBack(); }
    }

    public void GotoDcnPay(string productName, string extInfo, int productPrice)
    {
        string pName = productName;
        string pPrice = productPrice.ToString();
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The first argument is always an empty string, and the price is sent as text.
                jo.Call("gotoDcnPay", new object[] { "", pName, extInfo, pPrice });
            }
        }
    }

    private void RechargeDcnCallback(string _str)
    {
        // Only the exact text "true" counts as success.
        bool isSuccess = _str == "true";

        if (rechargeDCNCallBack != null) { rechargeDCNCallBack(isSuccess); }
    }
}
