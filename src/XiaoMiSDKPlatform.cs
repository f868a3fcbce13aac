/*
 * Adapts login to the Java activity, while payment and the login request use the base behaviour.
 * Init is reported successful without any native call. A login reply of the form true*name*token
 * supplies what SDKLoginGame sends.
 */
using LitJson;
using UnityEngine;

public class XiaoMiSDKPlatform:BaseSDKPlatform
{
	public XiaoMiSDKPlatform()
	{
	}
	
	public override void SDKInit()
	{
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKInit");
		
		InitCallback(true);
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');
			
			// For example, "true*u1*t1" stores user name u1 and token t1.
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
		GLogger.Log("sdk log XiaoMiSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.xiaomi).ToString(),
													PlayerPrefsManager.GetInstance().playerData.serverId,
													MyApp.GetInstance().token, MyApp.GetInstance().userName,
													LoginEventCallback);
	}
}
