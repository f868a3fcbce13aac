/*
 * Bridges login and payment to the Java activity. The login reply is name&token with no success
 * flag, and SDKLoginGame sends the stored pair. Payment sends the apikey field with the order
 * number and privateKey values from payParam.
 */
using LitJson;
using UnityEngine;

public class SDKAmigoPlatform : BaseSDKPlatform
{
	/// <summary>
	/// Because the field is public, a serialized Unity value on the component can replace this
	/// initializer.
	/// </summary>
	public string apikey = "YOUR_AMIGO_API_KEY";
	
	public SDKAmigoPlatform()
	{
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDKAmigoPlatform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('&');
			
			// Exactly two '&' fields are required: "a&b" succeeds, while "a&b&c" or "ab" fails.
			if (loginArr.Length == 2)
			{
				MyApp.GetInstance().userName = loginArr[0];
				MyApp.GetInstance().token = loginArr[1];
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
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.Amigo).ToString(),
		                                                  PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                  MyApp.GetInstance().token, MyApp.GetInstance().userName,
		                                                  LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		string trade = payParam["orderNo"].ToString();
		string fee = payParam["platformOrderNo"].ToString();
		string orderTitle = payParam["privateKey"].ToString();
		
		UnityCallSDKMethod("gotoPay", apikey, trade, orderTitle); 
	}
}
