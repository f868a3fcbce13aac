/*
 * Lets the game run without a native SDK. Login reuses the locally saved account name, and game
 * login sends stored credentials straight to the login request. Payment reports success without
 * calling any native code.
 */
using LitJson;

public class DebugSDKPlatform : BaseSDKPlatform
{
	public DebugSDKPlatform()
	{
	}

	public override bool IsShowTeldalorAccount()
	{
		return true;
	}

	public override void SDKLogin()
	{
		GLogger.Log("sdk log DebugSDKPlatform SDKLogin");

		SDKLoginCallBack(PlayerPrefsManager.GetInstance().playerData.account);
		// The override below only stores the name. This base call is what notifies
		// loginFinishCallBack, with true because the value is non-null, and then clears it.
		base.SDKLoginCallBack(true);
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log DebugSDKPlatform SDKLoginCallBack" + value);

		if (value != null)
		{
			// A non-string value becomes null here and is ignored, as is an empty string; either
			// way the stored name and password are left untouched.
			string inputStr = value as string;
			if (!string.IsNullOrEmpty(inputStr))
			{
				MyApp.GetInstance().userName = inputStr;
				MyApp.GetInstance().pwd = string.Empty;
			}
		}
	}

	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log DebugSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(MyApp.GetInstance().userName,
												  MyApp.GetInstance().pwd,
												  MyApp.GetInstance().mid,
												  MyApp.GetInstance().token,
		                                          PlayerPrefsManager.GetInstance().playerData.serverId,
		                                          LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		GLogger.Log("sdk log DebugSDKPlatform SDKPay");

		SDKPayCallBack(true);
	}
}
