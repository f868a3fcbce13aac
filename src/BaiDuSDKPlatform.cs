/*
 * Bridges one channel into BaseSDKPlatform. Init requests the native gotoInit and reports success
 * immediately, and native-side login makes SDKLogin a no-op. A '*'-separated login result supplies
 * the token that SDKLoginGame sends with the saved server id. Payment forwards three fields from
 * payParam to gotoPay.
 */
using UnityEngine;
using LitJson;
public class BaiDuSDKPlatform : BaseSDKPlatform
{

    public override void SDKInit()
    {
        GLogger.Log("sdk log BaiDuSDKPlatform SDKInit");
        UnityCallSDKMethod("gotoInit");
        // Init completion is signalled without waiting for a native answer to gotoInit.
        InitCallback(true);
    }

    public override void SDKLogin()
    {
        GLogger.Log("sdk log BaiDuSDKPlatform SDKLogin skip");
    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log BaiDuSDKPlatform SDKLoginCallBack");
        // A null login value is dropped with no callback or tip.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // The first field must equal resultTrue and a second field must exist. For example
            // "<resultTrue>*tok" stores token tok.
            if (strs.Length > 1 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().token = strs[1];

                base.SDKLoginCallBack(data);
            }
            else
            {
                // On failure the base gets null and the login-failed tip is shown.
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败", 2f);
            }
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log BaiDuSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.BAIDU_WAN).ToString(),
          PlayerPrefsManager.GetInstance().playerData.serverId,
       MyApp.GetInstance().token,
       LoginEventCallback);
    }

    public override void SDKPay(JsonData payParam)
    {

        string productName = payParam["productName"].ToString();
        string productPrice = payParam["productPrice"].ToString();
        string orderNo = payParam["orderNo"].ToString();

        // gotoPay receives name, price, order number in that order.
        UnityCallSDKMethod("gotoPay", productName, productPrice, orderNo);
    }
}
