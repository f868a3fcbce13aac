/*
 * Connects App Store login and purchase results to the shared iOS SDK base, keeping the purchased
 * product and its receipt on MyApp before success is reported.
 */
using UnityEngine;

public class AppStoreSDKPlatform : BaseIOSSDKPlatform
{
   
    // Use this for initialization
    public AppStoreSDKPlatform()
        : base()
    {
        
    }

    public override void SDKLoginCallback4IOS(string result)
    {
        // The result text is ignored here; login is always reported with the base's resultTrue
        // value.
        SDKLoginCallBack(resultTrue);
    }

    public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
    {
        NetManager.LoginDataReq.GetInstance().GetLoginInf(MyApp.GetInstance().userName, MyApp.GetInstance().pwd, MyApp.GetInstance().mid, MyApp.GetInstance().token, PlayerPrefsManager.GetInstance().playerData.serverId, LoginEventCallback);
    }

    public override void SDKPayCallback4IOS(string result)
    {
        GLogger.Log("sdk log BaseIOSSDKPlatform SDKPayCallback4IOS " + result);
        string[] array = result.Split('#');
        // Success needs at least three '#'-separated parts with "1" first: "1#p#r" succeeds, while
        // "1#p" or "0#p#r" take the failure branch.
        if (array.Length > 2 && array[0] == "1")
        {
            string productIdentifier = array[1];
            string receipt = array[2];

            GLogger.Log("sdk log app store SDKPayCallback4IOS productIdentifier: " + productIdentifier);
            GLogger.Log("sdk log app stroe SDKPayCallback4IOS receipt: " + receipt);
            // Product and receipt are rejoined as "product#receipt" on appKey before the base is
            // told of success.
            MyApp.GetInstance().appKey = productIdentifier + "#" + receipt;

            SDKPayCallBack(resultTrue);
        }
        else
        {
            SDKPayCallBack("false");
            GameUtils.showTipsMsg("登录失败", 2);
        }
    }
}
