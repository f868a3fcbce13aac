/*
 * Connects a channel whose native layer is started with gotoInit and whose login is driven from
 * the native side, so SDKLogin only logs. The native login result is a '*'-separated string
 * carrying a user name and a token. Both are stored on MyApp and later sent, with the saved server
 * id, by SDKLoginGame. Payment forwards name, order number and price to gotoPay, and exit calls
 * quitGame.
 */
using UnityEngine;
using LitJson;
public class AnZhiSDKPlatform : BaseSDKPlatform
{
    public override void SDKInit()
    {
        GLogger.Log("sdk log AnZhiSDKPlatform SDKInit");
        UnityCallSDKMethod("gotoInit");
        // Success is reported right after gotoInit is requested, without waiting for any native
        // reply.
        InitCallback(true);
    }

    public override void SDKLogin()
    {
        // Overridden to do nothing but log; the login result still arrives through
        // SDKLoginCallBack.
        GLogger.Log("sdk log AnZhiSDKPlatform SDKLogin skip");
    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log AnZhiSDKPlatform SDKLoginCallBack");
        // A null value skips both the base callback and the failure tip.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Needs at least three fields: status, user name, token. For example
            // "<resultTrue>*u1*t9" stores userName u1 and token t9.
            if (strs.Length > 2 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().userName = strs[1];
                MyApp.GetInstance().token = strs[2];

                base.SDKLoginCallBack(data);
            }
            else
            {
                // Too few fields or a status other than resultTrue passes null to the base and
                // shows the login-failed tip.
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败", 2f);
            }
        }
    }


    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log AnZhiSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.ANZHI_WAN).ToString(),
       PlayerPrefsManager.GetInstance().playerData.serverId,
    MyApp.GetInstance().token,
    MyApp.GetInstance().userName,
    LoginEventCallback);
    }

    public override void SDKPay(JsonData payParam)
    {
        if (null == payParam)
        {
            GLogger.LogError("sdk log pay param is null ！");
            return;
        }

        string productPrice = payParam["productPrice"].ToString();
        string productName = payParam["productName"].ToString();
        string orderNo = payParam["orderNo"].ToString();

        // Argument order for gotoPay here is name, order number, price.
        UnityCallSDKMethod("gotoPay", productName, orderNo, productPrice);
    }

    public override void ExitGame()
    {
        GLogger.Log("sdk log AnZhiSDKPlatform ExitGame");
        UnityCallSDKMethod("quitGame");
    }
}
