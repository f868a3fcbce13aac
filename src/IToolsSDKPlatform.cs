/*
 * Handles iTools iOS login, where a success result only needs "1#token"; the token is kept on
 * MyApp, and game login sends it with code 204 and no user name.
 */
using UnityEngine;

public class IToolsSDKPlatform : BaseIOSSDKPlatform
{
    public IToolsSDKPlatform()
        : base()
    {
    }
    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log IToolsSDKPlatform SDKInit");
        string[] array = result.Split('#');
        // Two parts suffice here; "1" alone or any other first part reports null and shows a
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
        GLogger.Log("sdk log IToolsSDKPlatform SDKLoginGame");        
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_ITOOLS.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, LoginEventCallback);
    }
}
