/*
 * Handles a channel whose login result carries extra account fields. SDKLoginCallBack splits a
 * '*'-separated string into user name and token on MyApp, plus account and account signature kept
 * on this instance. SDKLoginGame sends all four through the dedicated GetHTCLoginInfo request.
 * Payment passes the token, the user name and six payParam values, including notifyUrl and
 * privateKey, to gotoPay.
 */
using UnityEngine;
using LitJson;

public class HTCSDKPlatform : BaseSDKPlatform
{
    /// <summary>
    /// Filled only by a successful SDKLoginCallBack and read by SDKLoginGame; both stay empty
    /// strings until then.
    /// </summary>
    string account = string.Empty;
    string accountSign = string.Empty;

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log HTCSDKPlatform SDKLoginCallBack ");
        string data = (string)value;

        string[] strs = data.Split('*');

        // Needs five fields: status, user name, token, account, account signature. For example
        // "<resultTrue>*u*t*a*s" stores all four values after the status.
        if (strs.Length > 4 && strs[0] == resultTrue)
        {
            MyApp.GetInstance().userName = strs[1];
            MyApp.GetInstance().token = strs[2];

            account = strs[3];
            accountSign = strs[4];

            base.SDKLoginCallBack(data);
        }
        else
        {
            // Too few fields or a non-matching status passes null to the base and shows the
            // login-failed tip.
            base.SDKLoginCallBack(null);
            GameUtils.showTipsMsg("登录失败", 2f);
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log HTCSDKPlatform SDKLoginGame ");
        NetManager.LoginDataReq.GetInstance().GetHTCLoginInfo(((int)LoginCenter.LANDING_SDKSYSTEM.HTC_WAN).ToString(),
           PlayerPrefsManager.GetInstance().playerData.serverId,
        MyApp.GetInstance().token,
        MyApp.GetInstance().userName, account, accountSign,
        LoginEventCallback);
    }

    public override void SDKPay(JsonData payParam)
    {
        if (null == payParam)
        {
            GLogger.LogError("sdk log pay param is null ！");
            return;
        }

        string orderId = payParam["orderNo"].ToString();
        string productPrice = payParam["productPrice"].ToString();
        string productId = payParam["productId"].ToString();
        string productName = payParam["productName"].ToString();
        string notifyUrl = payParam["notifyUrl"].ToString();
        string mPrivateKey = payParam["privateKey"].ToString();

        // Native argument order: token, user name, order id, price, product id, name, notify URL,
        // private key.
        UnityCallSDKMethod("gotoPay", MyApp.GetInstance().token,
            MyApp.GetInstance().userName, orderId, productPrice, productId, productName, notifyUrl, mPrivateKey);

    }

}
