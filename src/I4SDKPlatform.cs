/*
 * Handles I4 iOS login: a success result of the form 1#userName#token fills MyApp, and game login
 * later sends those values with the TYPE_IOS_I4 code, 207, as text.
 */
using UnityEngine;

public class I4SDKPlatform : BaseIOSSDKPlatform
{
    public I4SDKPlatform()
        : base()
    {
    }

    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log IAppleSDKPlatform SDKLoginCallback4IOS ");
        string[] array = result.Split('#');
        // Anything else, such as "0#a#b" or "1#a", reports null and shows a failure tip.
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
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_I4.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
    }
}
