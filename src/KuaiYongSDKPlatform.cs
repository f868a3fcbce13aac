/*
 * Handles KuaiYong iOS login: a "1#token" result stores the token on MyApp, and game login sends
 * it with code 203 and the saved server id.
 */
using UnityEngine;

public class KuaiYongSDKPlatform : BaseIOSSDKPlatform
{
    public KuaiYongSDKPlatform()
        : base()
    {
    }
    public override void SDKLoginCallback4IOS(string result)
    {

        GLogger.Log("sdk log KuaiYongSDKPlatform SDKInit");
        string[] array = result.Split('#');
        // Two parts are enough; anything shorter, or not starting with "1", reports null and shows
        // a failure tip.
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
        GLogger.Log("sdk log KuaiYongSDKPlatform SDKLoginGame");
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_KUAIYONG.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, LoginEventCallback);
    }
}
