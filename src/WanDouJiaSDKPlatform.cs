/*
 * Bridges login and payment to the Java activity. A login reply of the form true*name*token
 * supplies the user name and token that SDKLoginGame sends with the WanDouJia platform id and the
 * saved server id.
 */
using LitJson;
using UnityEngine;

public class WanDouJiaSDKPlatform:BaseSDKPlatform
{
	public WanDouJiaSDKPlatform()
	{
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log WanDouJiaSDKPlatform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');
			
			// Needs at least three fields, so "true*u1" fails and shows a tip; a null reply does
			// nothing.
			if (loginArr.Length > 2 && loginArr[0] == resultTrue)
			{
				MyApp.GetInstance().userName  = loginArr[1];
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
		GLogger.Log("sdk log WanDouJiaSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.WanDouJia).ToString(),
		                                                          PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                          MyApp.GetInstance().token, MyApp.GetInstance().userName,
		                                                          LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		// All three keys must be present, and they are sent as name, price, order number.
		string productName = payParam["productName"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		string orderNo = payParam["orderNo"].ToString();

		UnityCallSDKMethod("gotoPay", productName, productPrice, orderNo);
	}
}
