/*
 * Handles IApple iOS login: 1#userName#token results fill MyApp.userName and token, and game login
 * sends them with the code "202".
 */
using UnityEngine;

public class IAppleSDKPlatform : BaseIOSSDKPlatform
{
    public IAppleSDKPlatform()
        : base()
    {
    }
   
    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log IAppleSDKPlatform SDKLoginCallback4IOS ");
        string[] array = result.Split('#');
        // On failure the base is told null, and no failure tip is shown here.
        if (array.Length > 2 && array[0] == "1")
        {
            MyApp.GetInstance().userName = array[1];
            MyApp.GetInstance().token = array[2];
            SDKLoginCallBack(result);
        }
        else
        {
            SDKLoginCallBack(null);
        }
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        // Argument order is platform code, server id, token, user name.
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_IAPPLE.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName,  LoginEventCallback);
    }
}
