/*
 * Adapts a channel that receives role reports at several points through one helper,
 * SubimtPlayerInfo. Entering the game sends type "3". ExitGame and PopExitView send type "4" built
 * from GameUtils.GetPlayerInfoJson before calling quitGame or logout respectively. Init reports
 * success immediately. Login keeps a token from a '*'-separated result, and SDKLoginGame sends it
 * with the server id.
 */
using UnityEngine;
using LitJson;
public class KuaiYongAndroidSDKPlatform : BaseSDKPlatform {
    public override void SDKInit()
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform SDKInit");

        // No native init is requested; success is reported directly.
        InitCallback(true);
    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform SDKLoginCallBack");
        // Null input skips the base callback and the tip.
        if (null != value)
        {
            string data = (string)value;

            string[] strs = data.Split('*');

            // Requires at least status and token.
            if (strs.Length > 1 && strs[0] == resultTrue)
            {
                MyApp.GetInstance().token = strs[1];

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
        GLogger.Log("sdk log KuaiYongSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.KUAIYONG_WAN).ToString(),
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
        string productId = payParam["productId"].ToString();

        // The player's userId comes first, then order number, name, product id, price.
        UnityCallSDKMethod("gotoPay", PlayerDataManager.GetInstance().GetPlayerInfo().userId,
            orderNo, productName, productId, productPrice);
    }

    public override void ExitGame()
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform ExitGame");
        // The role report is sent before quitGame so the native side receives it first.
        SubimtPlayerInfo("4", GameUtils.GetPlayerInfoJson());
        UnityCallSDKMethod("quitGame");
    }

    public override void enterGameCallSkdMethod(JsonData json)
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform enterGameCallSkdMethod" + json.ToJson());

        // The json received on entering the game is forwarded unchanged with report type "3".
        SubimtPlayerInfo("3", json);
    }

    public override void PopExitView()
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform PopExitView ");
        SubimtPlayerInfo("4", GameUtils.GetPlayerInfoJson());
        // The type "4" report precedes the native logout.
        UnityCallSDKMethod("logout");
    }

    /// <summary>
    /// Reads seven keys from json; soulstone supplies the gold value. Sends type, role id, name,
    /// level, gold, VIP, an empty string, zone name and zone id in that order to
    /// getEnterGameStatics.
    /// </summary>
    public override void SubimtPlayerInfo(string type, LitJson.JsonData json)
    {
        GLogger.Log("sdk log KuaiYongSDKPlatform SubimtPlayerInfo " + type + json.ToJson());

        string roleId = json["roleId"].ToString();
        string roleName = json["roleName"].ToString();
        string roleLv = json["roleLevel"].ToString();
        string VIP = json["vipLevel"].ToString();
        string zoneName = json["zoneName"].ToString();
        string zoneId = json["zoneId"].ToString();
        string gold = json["soulstone"].ToString();

        UnityCallSDKMethod("getEnterGameStatics", type,
            roleId, roleName, roleLv, gold, VIP, string.Empty, zoneName, zoneId);
    }
}
