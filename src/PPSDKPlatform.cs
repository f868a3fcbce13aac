/*
 * Handles PP iOS login: "1#token" stores the token on MyApp, and game login sends code 206, server
 * id, token and the current MyApp.userName, which this class does not set.
 */
using UnityEngine;

public class PPSDKPlatform : BaseIOSSDKPlatform
{
    public PPSDKPlatform()
        : base()
    {
    }
    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log PPSDKPlatform SDKInit");
        string[] array = result.Split('#');
        // A result without a second part, or not starting with "1", reports null and shows a
        // failure tip.
        if (array.Length > 1 && array[0] == "1")
        {
            MyApp.GetInstance().token = array[1];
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
        GLogger.Log("sdk log PPSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_PP.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName,  LoginEventCallback);
    }
}
