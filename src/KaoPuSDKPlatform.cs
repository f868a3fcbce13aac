/*
 * Integrates a channel whose login carries device and signature data. Init is asynchronous:
 * SDKInit requests gotoInit and the native reply arrives through InitCallback(string). The login
 * result is split on '&' into user name and token, stored on MyApp, plus five extras kept in
 * private fields. SDKLoginGame sends everything through GetKaoPuLoginInf. Payment adds the player
 * id and server id, and entering the game reports zone and role details.
 */
using LitJson;
using UnityEngine;
public class KaoPuSDKPlatform : BaseSDKPlatform
{
    /// <summary>
    /// These five fields are set only by a successful SDKLoginCallBack and read by SDKLoginGame;
    /// they remain null until then.
    /// </summary>
    private string deviceType;
    private string imei;
    private string r;
    private string sign;
    private string channelkey;

    public override void SDKInit()
    {
        GLogger.Log("sdk log KaoPuSDKPlatform SDKInit");
        UnityCallSDKMethod("gotoInit");
    }

    /// <summary>
    /// Parses the native init reply with bool.Parse, which throws on anything but true or false. It
    /// notifies initFinishCallBack only if that callback is set.
    /// </summary>
    public virtual void InitCallback(string value)
    {
        GLogger.Log("sdk log KaoPuSDKPlatform InitCallback");
        if (initFinishCallBack != null)
        {
            initFinishCallBack(bool.Parse(value));
        }
    }

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log KaoPuSDKPlatform SDKLoginCallBack ");
        string data = (string)value;

        string[] strs = data.Split('&');

        // Needs at least eight '&'-separated fields in the order status, user name, token, device
        // type, imei, r, sign, channelkey.
        if (strs.Length > 7 && strs[0] == resultTrue)
        {
            MyApp.GetInstance().userName = strs[1];
            MyApp.GetInstance().token = strs[2];

            deviceType = strs[3];
            imei = strs[4];
            r = strs[5];
            sign = strs[6];
            channelkey = strs[7];

            base.SDKLoginCallBack(data);
        }
        else
        {
            base.SDKLoginCallBack(null);
            GameUtils.showTipsMsg("登录失败", 2f);
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log KaoPuSDKPlatform SDKLoginGame ");

        // sign is passed before r here, the reverse of the order in which they were parsed.
        NetManager.LoginDataReq.GetInstance().GetKaoPuLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.KAOPU_WAN).ToString(),
              PlayerPrefsManager.GetInstance().playerData.serverId,
              MyApp.GetInstance().token,
              MyApp.GetInstance().userName,
            deviceType,
            imei,
            sign,
            r,
            channelkey,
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
        // gotoPay receives order number, price, name, then the player id and server id converted
        // to strings.
        UnityCallSDKMethod("gotoPay", orderNo, productPrice, productName, 
            PlayerDataManager.GetInstance().GetPlayerInfo().playerId.ToString(), 
            PlayerPrefsManager.GetInstance().playerData.serverId.ToString());
    }

    public override void enterGameCallSkdMethod(JsonData json)
    {
        GLogger.Log("sdk log KaoPuSDKPlatform enterGameCallSkdMethod");


        string zoneName = json["zoneName"].ToString();
        string userName = json["roleName"].ToString();
        string playerId = json["roleId"].ToString();
        string level = json["roleLevel"].ToString();

        // The zone name, role name, role id and role level are sent in that order.
        UnityCallSDKMethod("getEnterGameStatics", zoneName, userName, playerId, level);
    }
}
