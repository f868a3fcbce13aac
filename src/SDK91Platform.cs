using UnityEngine;

public class SDK91Platform : BaseIOSSDKPlatform
{
    
    public SDK91Platform()
        : base()
    {
    }

    /// <summary>
    /// value must be "True" or "False" in any letter case; bool.Parse throws on other text.
    /// </summary>
    public virtual void InitCallback(string value)
    {
        GLogger.Log("sdk log SDK91Platform InitCallback");
        if (initFinishCallBack != null)
        {
            initFinishCallBack(bool.Parse(value));
        }
    }
    public override void SDKLoginCallback4IOS(string result)
    {
        // Expects "1#userName#token"; anything else reports null and shows a failure tip.
        GLogger.Log("sdk log SDK91Platform SDKInit");
        string[] array = result.Split('#');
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
        GLogger.Log("sdk log SDK91Platform SDKLoginGame");
        // Sends the channel name, server id, token and user name to the login server.
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_91.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().userName, LoginEventCallback);
    }
}
