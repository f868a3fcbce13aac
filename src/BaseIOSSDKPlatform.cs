/*
 * Routes init, login, pay and URL requests to native iOS functions and feeds the native replies
 * back into the base class. Each request calls an extern function. The matching *4IOS method
 * receives the reply string and forwards it to InitCallback, SDKLoginCallBack or SDKPayCallBack,
 * so the base delegates fire.
 */
using LitJson;
using UnityEngine;
using System.Runtime.InteropServices;

public class BaseIOSSDKPlatform : BaseSDKPlatform 
{
	/// <summary>
	/// __Internal binds these externs to native functions linked into the app binary itself.
	/// </summary>
	[DllImport("__Internal")]
	public static extern void SendInitMsg2SDK();

	[DllImport("__Internal")]
	public static extern void SendLoginMsg2SDK();

	[DllImport("__Internal")]
	public static extern void SendPayMsg2SDK(string productName, string productPrice, string orderNo);

	[DllImport("__Internal")]
	public static extern void OpenURL(string url);

	public BaseIOSSDKPlatform()
	{
	}

	public override void SDKOpenURL(string url)
	{
		OpenURL(url);
	}
		
	public override void SDKInit()
	{
		GLogger.Log("sdk log BaseIOSSDKPlatform SDKInit");

		SendInitMsg2SDK();
	}

	public void InitCallback4IOS(string result)
	{
		GLogger.Log("sdk log BaseIOSSDKPlatform SDKInitCallback " + result);
		
		// The reply text is only logged, and initialization is always reported as successful.
		base.InitCallback(true);
	}

	public override void SDKLogin()
	{
		GLogger.Log("sdk log BaseIOSSDKPlatform SDKLogin");
		
		SendLoginMsg2SDK();
	}
	
	public virtual void SDKLoginCallback4IOS(string result)
	{
		base.SDKLoginCallBack(result);
	}

	public override void SDKPay(JsonData payParam)
	{
		GLogger.Log("BaseIOSSDKPlatform SDKPay ");
		
		if (payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}

		string productPrice = payParam["productPrice"].ToString();
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();

		SendPayMsg2SDK(productName, productPrice, orderNo);
	}

	public virtual void SDKPayCallback4IOS(string result)
	{
		GLogger.Log("sdk log BaseIOSSDKPlatform SDKPayCallback4IOS " + result);
		
		base.SDKPayCallBack(result);
	}

	public virtual void SDKExitCallback4IOS(string result)
	{
		GLogger.Log("sdk log BaseIOSSDKPlatform SDKExitCallback4IOS " + result);
		
		// An exit reply sends the game back to its login flow instead of quitting.
		ChangeAccountCallBack();
	}
}
