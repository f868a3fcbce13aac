/*
 * Handles HaiMa iOS login: a "1#userName#token" result stores both values on MyApp and passes the
 * raw result on, and game login sends them with the TYPE_IOS_HAIMA code as text.
 */
using UnityEngine;

public class HaiMaIOSSDKPlatform : BaseIOSSDKPlatform
{

    // Use this for initialization
    public HaiMaIOSSDKPlatform()
        : base()
    {
    }
    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log HaiMaIOSSDKPlatform SDKInit");
        string[] array = result.Split('#');
        // Fewer than three parts, or a first part other than "1", reports null and shows a failure
        // tip.
        if (array.Length > 2 && array[0] == "1")
        {
            MyApp.GetInstance().userName = array[1];
            MyApp.GetInstance().token = array[2];
            SDKLoginCallBack(result);
        }
        else
        {
            SDKLoginCallBack(null);
            GameUtils.showTipsMsg("登录失败", 2);
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        GLogger.Log("sdk log HaiMaIOSSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_HAIMA.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
    }
}
