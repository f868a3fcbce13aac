/*
 * Connects a channel that keeps only a token from login. The token is parsed from a '*'-separated
 * result, stored on MyApp and sent with the server id by SDKLoginGame. Payment sends order number,
 * price, product id and privateKey from payParam to gotoPay, and exit calls quitGame without
 * logging.
 */
using UnityEngine;
using LitJson;
public class LenovoSDKPlatform : BaseSDKPlatform
{

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log LenovoSDKPlatform SDKLoginCallBack");

        // A null login value is ignored without any callback.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // At least two fields are required, with the first equal to resultTrue.
            if (strs.Length > 1 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().token = strs[1];

                base.SDKLoginCallBack(data);
            }
            else
            {
                // Any mismatch passes null to the base and shows the login-failed tip.
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败", 2f);
            }
        }
    }


    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log LenovoSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.LENOVO_WAN).ToString(),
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

        string productId = payParam["productId"].ToString();
        string productPrice = payParam["productPrice"].ToString();
        string orderNo = payParam["orderNo"].ToString();
        string privateKey = payParam["privateKey"].ToString();


        // Native argument order: order number, price, product id, private key.
        UnityCallSDKMethod("gotoPay", orderNo, productPrice, productId, privateKey);
    }

    public override void ExitGame()
    {
        UnityCallSDKMethod("quitGame");
    }
}
