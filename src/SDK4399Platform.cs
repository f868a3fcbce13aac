/*
 * Bridges init, login and payment to the Java activity. Init is reported successful straight after
 * the native call, and SDKLogin only logs. A login reply of the form true*name*token supplies the
 * user name and token that SDKLoginGame sends.
 */
using LitJson;
using UnityEngine;

public class SDK4399Platform:BaseSDKPlatform
{
	public SDK4399Platform()
	{
	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log SDK4399Platform SDKInit");

		UnityCallSDKMethod("gotoInit");

		// Success is reported without waiting for any native reply.
		InitCallback(true);
	}

	public override void SDKLogin()
	{
		GLogger.Log("sdk log SDK4399Platform SDKLogin skip");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDK4399Platform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');

			// At least three fields are needed; for "true*user1" the length is 2, so login fails
			// with a tip.
			if (loginArr.Length > 2 && loginArr[0] == resultTrue)
			{
				MyApp.GetInstance().userName = loginArr[1];
				MyApp.GetInstance().token = loginArr[2];
				base.SDKLoginCallBack(value);
			}
			else
			{
				base.SDKLoginCallBack(null);
				GameUtils.showTipsMsg("登录失败", 2f);
			}
		}
	}

	public override void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log SDK4399Platform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.Platform4399).ToString(),
		                                          PlayerPrefsManager.GetInstance().playerData.serverId,
		                                          MyApp.GetInstance().token, MyApp.GetInstance().userName,
		                                          LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		//商品名
		string productName = payParam["productName"].ToString();
		//价格
		string productPrice = payParam["productPrice"].ToString();
		//透传信息
		string extension = payParam["orderNo"].ToString();
		
		// The order number is sent in the position of the pass-through field.
		UnityCallSDKMethod("gotoPay", productName, productPrice, productName, extension);
	}
}
