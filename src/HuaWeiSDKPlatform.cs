/*
 * Integrates a channel with asynchronous init, explicit login and role statistics. SDKInit
 * requests gotoInit, and the native reply comes back as text to InitCallback(string), which
 * forwards it to the base InitCallback(bool). SDKLogin actively calls gotoLogin. The login result
 * is '#'-separated, not '*'-separated, and only its token is kept. enterGameCallSkdMethod forwards
 * role name, level and zone data to getEnterGameStatics.
 */
using UnityEngine;
using LitJson;
public class HuaWeiSDKPlatform : BaseSDKPlatform
{

    public override void SDKInit()
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKInit");
        UnityCallSDKMethod("gotoInit");
    }

    /// <summary>
    /// Overload taking the native string. bool.Parse throws on text other than true or false in any
    /// case, so the base InitCallback(bool) is reached only for valid input.
    /// </summary>
    public void InitCallback(string value)
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKInitCallback");
        InitCallback(bool.Parse(value));
    }

    public override void SDKLogin()
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKLogin");
        // This channel starts login explicitly with a native gotoLogin call.
        UnityCallSDKMethod("gotoLogin");

    }


    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKLoginCallBack");
        if (null != value)
        {
            string data = (string)value;

            // Fields are split on '#'. For example "<resultTrue>#abc" stores token abc.
            string[] strs = data.Split('#');

            // String Equals here performs the same ordinal comparison as == does elsewhere.
            if (strs.Length > 1 && strs[0].Equals(resultTrue))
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
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)LoginCenter.LANDING_SDKSYSTEM.HuaWei_176).ToString(),
            PlayerPrefsManager.GetInstance().playerData.serverId,
            MyApp.GetInstance().token,
            LoginEventCallback);
    }

    public override void SDKPay(JsonData payParam)
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform SDKPay");

        // The local userName holds the productName value and fills both the first and third
        // gotoPay arguments.
        string userName = payParam["productName"].ToString();
        string productPrice = payParam["productPrice"].ToString();
        string orderNo = payParam["orderNo"].ToString();

        string mPrivateKey = payParam["privateKey"].ToString();


        UnityCallSDKMethod("gotoPay",
                userName,
                productPrice,
                userName,
                orderNo,
                mPrivateKey);

    }


    public override void enterGameCallSkdMethod(JsonData param)
    {
        GLogger.Log("sdk log HuaWeiSDKPlatform enterGameCallSkdMethod ");



        string roleName = param["roleName"].ToString();
        string roleLevel = param["roleLevel"].ToString();
        string zoneId = param["zoneId"].ToString();
        string zoneName = param["zoneName"].ToString();

        // Role name, level, zone id and zone name are sent in that order.
        UnityCallSDKMethod("getEnterGameStatics",
            roleName,
            roleLevel,
            zoneId,
            zoneName);
    }
}
