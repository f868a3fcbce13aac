/*
 * Bridges init, login and payment to the Java activity. The login reply uses '~' and carries a
 * login-channel marker and a token, kept as sid and appKey. SDKLoginGame picks the QQ or WX
 * platform id from sid and sends appKey through GetQQLoginInfo.
 */
using LitJson;
using UnityEngine;

public class YingYongBaoSDKPlatform : BaseSDKPlatform
{
	public YingYongBaoSDKPlatform()
	{
	}
	
	public override void SDKInit()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKInit");
		
		UnityCallSDKMethod("gotoInit");
		
		// Success is reported right after the native call, without waiting for a reply.
		InitCallback(true);
	}
	
	public override void SDKLogin()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLogin skip");
	}
	

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log YingYongBaoSDKPlatform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('~');
			
			// For example, "true~qq~t1" stores sid qq and appKey t1.
			if (loginArr.Length > 2 && loginArr[0] == resultTrue)
			{
				MyApp.GetInstance().sid = loginArr[1]; //登录平台标识  WX or QQ
				MyApp.GetInstance().appKey = loginArr[2]; //登录token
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
		GLogger.Log("sdk log YingYongBaoSDKPlatform SDKLoginGame platfrom sid"+MyApp.GetInstance().sid);
		
		int platformId = (int)PlatformType.YingYongBao_QQ;
		// The comparison is exact: only "qq" selects QQ, while "QQ", an empty sid or a null sid
		// selects WX.
		if(MyApp.GetInstance().sid != "qq")
		{
			platformId = (int)PlatformType.YingYongBao_WX;
		}
		
		NetManager.LoginDataReq.GetInstance().GetQQLoginInfo(platformId.ToString(),
		                                                    PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                    MyApp.GetInstance().appKey,
		                                                    LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		if (payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}

		string productPrice = payParam["productPrice"].ToString();
		string productOrderId = payParam["orderNo"].ToString();
		
		// The current userName is sent ahead of the price and the order number.
		UnityCallSDKMethod("gotoPay", MyApp.GetInstance().userName, productPrice, productOrderId);
	}
}
