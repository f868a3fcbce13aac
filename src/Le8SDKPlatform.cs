/*
 * Handles Le8 iOS login, whose success result puts the token before the user name:
 * "1#token#userName".
 */
using UnityEngine;

public class Le8SDKPlatform : BaseIOSSDKPlatform
{
    public Le8SDKPlatform()
        : base()
    {
    }
    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log Le8SDKPlatform SDKInit");
        string[] array = result.Split('#');
        // For "1#t9#u9", token is t9 and userName is u9; fewer than three parts or a first part
        // other than "1" reports null with a failure tip.
        if (array.Length > 2 && array[0] == "1")
        {
            MyApp.GetInstance().token = array[1];
            MyApp.GetInstance().userName = array[2];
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
        GLogger.Log("sdk log Le8SDKPlatform SDKLoginGame");

       // Sends code 209, server id, token and user name, in that order.
       NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_LE8.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
    }
}
