/*
 * Adapts the XY iOS SDK: login stores a numeric account id and token on MyApp, game login sends
 * them with code 201, pay pulls price, name and order number out of the JSON order, and an exit
 * result calls GameUtils.GoToLogin.
 */
using UnityEngine;
using LitJson;

public class IOSXYSDKPlatform : BaseIOSSDKPlatform
{

    // Use this for initialization
    public IOSXYSDKPlatform()
        : base()
    {

    }

    public override void SDKLoginCallback4IOS(string result)
    {
        GLogger.Log("sdk log IOSXYSDKPlatform SDKLoginCallback4IOS ");
        string[] array = result.Split('#');
        if (array.Length > 2 && array[0] == "1")
        {
            // long.Parse throws if the second part is not a whole number, e.g. "1#abc#t".
            MyApp.GetInstance().mid = long.Parse(array[1]);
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
        GLogger.Log("sdk log IOSXYSDKPlatform SDKLoginGame");        
        NetManager.LoginDataReq.GetInstance().GetLoginInf(PlatformType.TYPE_IOS_XY.ToString(), PlayerPrefsManager.GetInstance().playerData.serverId, MyApp.GetInstance().token, MyApp.GetInstance().mid.ToString(), LoginEventCallback);
    }

    public override void SDKPay(JsonData payParam)
    {
        if (payParam == null)
        {
            GLogger.LogError("sdk log pay param is null ！");
            return;
        }


        // The three values are read as text and handed to SendPayMsg2SDK in the order name, price,
        // order number.
        string pPrice = payParam["productPrice"].ToString();
        string pName = payParam["productName"].ToString();
        string orderNo = payParam["orderNo"].ToString();

        SendPayMsg2SDK(pName, pPrice, orderNo);
    }

    public override void SDKExitCallback4IOS(string result)
    {
        GLogger.Log("sdk log IOSXYSDKPlatform SDKExitCallback4IOS " + result);
        GameUtils.GoToLogin();
    }

}
