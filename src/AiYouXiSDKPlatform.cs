/*
 * Adapts one login and payment channel to the shared BaseSDKPlatform flow. Init reports success at
 * once and makes no native call. The native login result arrives as a '*'-separated string, and
 * its token is stored on MyApp. SDKLoginGame then sends that token, with the saved server id, to
 * the game server. Payment and exit are forwarded to native methods by name through
 * UnityCallSDKMethod, so SDKLoginCallBack must succeed before SDKLoginGame has a token to send.
 */
using UnityEngine;
using LitJson;
public class AiYouXiSDKPlatform : BaseSDKPlatform
{
    public override void SDKInit()
    {
        GLogger.Log("sdk log AiYouXiSDKPlatform SDKInit");

        // Init success is reported straight away; this channel does not request a native init
        // first.
        InitCallback(true);
    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log AiYouXiSDKPlatform SDKLoginCallBack");
        // A null value is ignored: neither the base callback nor the failure tip runs.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Needs at least two fields, the first equal to the base's resultTrue marker. For
            // example "<resultTrue>*abc" stores token abc. A shorter string or a different status
            // takes the failure branch.
            if (strs.Length > 1 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().token = strs[1];

                base.SDKLoginCallBack(data);
            }
            else
            {
                // The base callback receives null instead of the raw data, and a login-failed tip
                // is shown with 2f.
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败",2f);
            }
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    { 
        GLogger.Log("sdk log AiYouXiSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.AIYOUXI_WAN).ToString(),
           PlayerPrefsManager.GetInstance().playerData.serverId,
        MyApp.GetInstance().token,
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
        // The native gotoPay receives its arguments in the order price, order number, product
        // name.
        UnityCallSDKMethod("gotoPay", productPrice, orderNo, productName);
    }

    public override void ExitGame()
    {
        GLogger.Log("sdk log AiYouXiSDKPlatform ExitGame");
        UnityCallSDKMethod("quitGame");
    }
}
