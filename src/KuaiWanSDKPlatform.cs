/*
 * Bridges one channel whose native login result is '&'-separated and carries a token. The token is
 * stored on MyApp and sent with the saved server id at game login. Payment sends the token, the
 * server id as text and four payParam values to gotoPay. Entering the game reports only the zone
 * id.
 */
using UnityEngine;

using LitJson;
public class KuaiWanSDKPlatform : BaseSDKPlatform
{
    private string key = "YOUR_KUAIWAN_APP_KEY";

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log KuaiWanSDKPlatform SDKLoginCallBack ");
        string data = (string)value;

        // Split on '&'. For example "<resultTrue>&tok" stores token tok, and a single field or
        // another status takes the failure branch.
        string[] strs = data.Split('&');

        if (strs.Length > 1 && strs[0] == resultTrue)
        {
            MyApp.GetInstance().token = strs[1];

            base.SDKLoginCallBack(data);
        }
        else
        {
            // The base receives null and the login-failed tip is shown.
            base.SDKLoginCallBack(null);
            GameUtils.showTipsMsg("登录失败", 2f);
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log KuaiWanSDKPlatform SDKLoginGame ");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.KUAIWAN_WAN).ToString(),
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
        string productId = payParam["productId"].ToString();
        string orderNo = payParam["orderNo"].ToString();


        // gotoPay receives token, server id, price, name, order number, product id in that order.
        UnityCallSDKMethod("gotoPay", MyApp.GetInstance().token,
           PlayerPrefsManager.GetInstance().playerData.serverId.ToString(),
          productPrice, productName, orderNo, productId);
    }

    public override void enterGameCallSkdMethod(JsonData json)
    {
        // The full json is logged, but only zoneId is forwarded.
        GLogger.Log("sdk log KuaiWanSDKPlatform enterGameCallSkdMethod" + json.ToJson());

        string zoneId = json["zoneId"].ToString();
        UnityCallSDKMethod("getEnterGameStatics", zoneId);

    }

}
