/*
 * Bridges a channel whose payment call carries a signature and a fixed signature type. Login
 * parses a '*'-separated user name and token onto MyApp, and SDKLoginGame sends them with the
 * saved server id. Payment reads order, price, product id, name and sign from payParam, then adds
 * the user name and signType.
 */
using UnityEngine;

using LitJson;

public class MeiZuSDKPlatform : BaseSDKPlatform
{

    /// <summary>
    /// Fixed text "md5" passed as the final gotoPay argument.
    /// </summary>
    private const string  signType = "md5";

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log MeiZuSDKPlatform SDKLoginCallBack");
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Requires status, user name and token in that order.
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
        GLogger.Log("sdk log MeiZuSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.MEIZU_168).ToString(),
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
        string orderNo = payParam["orderNo"].ToString();
        // The local userId holds the productPrice value and is passed as the second gotoPay
        // argument.
        string userId = payParam["productPrice"].ToString();
        string productId = payParam["productId"].ToString();
        string productName = payParam["productName"].ToString();
        string sign = payParam["sign"].ToString();


        // Native order: order number, price value, product id, name, user name, sign, sign type.
        UnityCallSDKMethod("gotoPay", orderNo, userId, productId, productName, MyApp.GetInstance().userName, sign, signType);
    }
}
