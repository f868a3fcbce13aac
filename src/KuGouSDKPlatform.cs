/*
 * Adapts a channel whose login result includes a login time as well as user name and token. All
 * three are stored on MyApp and sent by GetKuGouLoginInf, which takes the user name first.
 * Entering the game only triggers a native getEnterGameStatics call with no data.
 */
using UnityEngine;
using LitJson;
public class KuGouSDKPlatform : BaseSDKPlatform
{

    public override void SDKLoginCallBack(object value)
    {
        GLogger.Log("sdk log KuGouSDKPlatform SDKLoginCallBack ");
        string data = (string)value;

        string[] strs = data.Split('*');

        // Only the status field is checked. A success string must still carry four fields (status,
        // user name, login time, token), since indexes 1 to 3 are read. For example
        // "<resultTrue>*u*1700*t" stores u, 1700 and t.
        if (strs[0] == resultTrue)
        {
            MyApp.GetInstance().userName = strs[1];
            MyApp.GetInstance().loginTime = strs[2];
            MyApp.GetInstance().token = strs[3];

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
        GLogger.Log("sdk log KuGouSDKPlatform SDKLoginGame ");
        // The argument order here puts the user name first, then the channel id, login time,
        // server id and token.
        NetManager.LoginDataReq.GetInstance().GetKuGouLoginInf(MyApp.GetInstance().userName,
             ((int)LoginCenter.LANDING_SDKSYSTEM.KUGOU_WAN).ToString(),
        MyApp.GetInstance().loginTime,
         PlayerPrefsManager.GetInstance().playerData.serverId,
      MyApp.GetInstance().token,
      LoginEventCallback);
    }

    public override void enterGameCallSkdMethod(JsonData json)
    {
        GLogger.Log("sdk log KuGouSDKPlatform enterGameCallSkdMethod");

        // The json parameter is not read; the native method is called without arguments.
        UnityCallSDKMethod("getEnterGameStatics");
    }

}
