/*
 * Adapts one channel that parses a '*'-separated login result holding token then user name. Both
 * are stored on MyApp and sent with the server id by SDKLoginGame. On failure it reports null to
 * the base but shows no tip. Payment forwards name, price and order number to gotoPay.
 */
using UnityEngine;
using LitJson;
public class MeiTuSDKPlatform : BaseSDKPlatform
{

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log MeiTuSDKPlatform SDKLoginCallBack");
        // A null value is ignored completely.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // The token is field 1 and the user name field 2, the reverse of several other
            // platforms. For example "<resultTrue>*t*u" stores token t and user u.
            if (strs.Length > 2 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().token = strs[1];
                MyApp.GetInstance().userName = strs[2];

                base.SDKLoginCallBack(data);
            }
            else
            {
                // This failure branch shows no login-failed tip.
                base.SDKLoginCallBack(null);
            }

        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log MeiTuSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.MEITU_WAN).ToString(),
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


        // gotoPay order: name, price, order number.
        UnityCallSDKMethod("gotoPay", productName, productPrice, orderNo);
    }
}
