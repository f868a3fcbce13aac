/*
 * Wires one channel in which init completes asynchronously. SDKInit only asks the native side for
 * gotoInit, and the native reply comes back through InitCallback(string), which fires
 * initFinishCallBack. Login returns a '*'-separated user name and token, which SDKLoginGame later
 * sends with the server id. Payment adds a fixed zone name and the player's nickname to the native
 * gotoPay call.
 */
using LitJson;
using UnityEngine;
public class DangLeSDKPlatform : BaseSDKPlatform
{
    public override void SDKInit()
    {
        GLogger.Log("sdk log DangLeSDKPlatform SDKInit");
        // Unlike some platforms, no init result is reported here; completion waits for
        // InitCallback(string).
        UnityCallSDKMethod("gotoInit");
    }

    /// <summary>
    /// Receives the native init result as text. bool.Parse accepts "true" or "false" in any letter
    /// case and throws on anything else. The result reaches initFinishCallBack only if one has been
    /// registered.
    /// </summary>
    public virtual void InitCallback(string value)
    {
        GLogger.Log("sdk log DangLeSDKPlatform InitCallback");
        if (initFinishCallBack != null)
        {
            initFinishCallBack(bool.Parse(value));
        }

    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log DangLeSDKPlatform SDKLoginCallBack");
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Expects status, user name and token, at least three '*'-separated fields.
            if (strs.Length > 2 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().userName = strs[1];
                MyApp.GetInstance().token = strs[2];

                base.SDKLoginCallBack(data);
            }
            else
            {
                base.SDKLoginCallBack(null);
                GameUtils.showTipsMsg("登录失败",2f);
            }
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log DangLeSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.DANGLE_WAN).ToString(),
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
        // The zone name is a fixed literal rather than a value from payParam.
        string zoneName = "卡牌当乐服";
        // The nickname is read from PlayerDataManager's player info at the moment of payment.
        UnityCallSDKMethod("gotoPay", productName, productName, productPrice, orderNo, zoneName, PlayerDataManager.GetInstance().GetPlayerInfo().nickname);
    }

    public override void ExitGame()
    {
        GLogger.Log("sdk log DangLeSDKPlatform ExitGame");
        UnityCallSDKMethod("quitGame");
    }
}
