/*
 * Bridges login and payment to the Java activity. A login reply of the form true*token supplies
 * the token that SDKLoginGame sends with the YingYongHui platform id and the saved server id.
 * Payment sends the price, the order number and the product id.
 */
using LitJson;

public class YingYongHuiSDKPlatform : BaseSDKPlatform
{
	public YingYongHuiSDKPlatform()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log YingYongHuiSDKPlatform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');
			
			// For example, "true*t1" stores t1, while "false*t1" fails and shows a tip.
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
		GLogger.Log("sdk log YingYongHuiSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.YingYongHui).ToString(),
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
		
		string orderNo = payParam["orderNo"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		// All three keys must be present in payParam.
		string productId = payParam["productId"].ToString();
		
		UnityCallSDKMethod("gotoPay", productPrice, orderNo, productId);
	}
}
