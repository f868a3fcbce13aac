/*
 * Adapts one channel that relies on the base class for init, login start and exit. It overrides
 * only result parsing, the server login and payment. A '*'-separated login result gives the user
 * name and token stored on MyApp. SDKLoginGame sends these with the saved server id, and payment
 * forwards name, price and order number to gotoPay.
 */
using UnityEngine;
using LitJson;
public class HaiMaSDKPlatform : BaseSDKPlatform
{


    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log HaiMaSDKPlatform SDKLoginCallBack");
        // Null login data is ignored without calling the base.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Three fields are required, in the order status, user name, token.
            if (strs.Length > 2 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().userName = strs[1];
                MyApp.GetInstance().token = strs[2];

                base.SDKLoginCallBack(data);
            }
            else
            {
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败", 2f);
            }
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log HaiMaSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.HAIMA_WAN).ToString(),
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


        // gotoPay receives product name, price, order number.
        UnityCallSDKMethod("gotoPay", productName, productPrice, orderNo);
    }
}
