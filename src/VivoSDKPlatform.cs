/*
 * Bridges login and payment to the Java activity. A login reply of the form true*token supplies
 * the token that SDKLoginGame sends with the VIVO platform id and the saved server id. Payment
 * forwards order and product fields read from payParam.
 */
using LitJson;
using UnityEngine;

public class VivoSDKPlatform : BaseSDKPlatform
{
	public VivoSDKPlatform()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log VivoSDKPlatform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');
			
			// Only the second field is used, so "true*t1*x" still succeeds with token t1.
			if (loginArr.Length > 1 && loginArr[0] == resultTrue)
			{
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
		GLogger.Log("sdk log VivoSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.VIVO).ToString(),
		                                                          PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                          MyApp.GetInstance().token,
		                                                          LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		if (payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		
		// All five keys must be present; platformOrderNo and privateKey lead the argument list,
		// and orderNo ends it.
		string productPrice = payParam["productPrice"].ToString();
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		string platformOrderNo = payParam["platformOrderNo"].ToString();
		string privateKey = payParam["privateKey"].ToString();
		
		UnityCallSDKMethod("gotoPay", platformOrderNo, privateKey, productName, productName, productPrice, orderNo);
	}
}
