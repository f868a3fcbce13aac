/*
 * Bridges init, login and payment to the Java activity. Init is reported successful right after
 * the native call, without waiting for a reply, and SDKLogin sends no request. The user name and
 * token from the login reply are kept for SDKLoginGame.
 */
using LitJson;
using UnityEngine;

public class MuMayiSDKPlatform:BaseSDKPlatform
{
	public MuMayiSDKPlatform()
	{
	}
	
	public override void SDKInit()
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKInit");
		
		UnityCallSDKMethod("gotoInit");
		
		InitCallback(true);
	}
	
	public override void SDKLogin()
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLogin skip");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');

			// Needs at least three '*'-separated fields. For example, "true*user1*tok" gives user
			// name user1 and token tok; fewer fields or a different first field is a failure.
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
		GLogger.Log("sdk log MuMayiSDKPlatform SDKLoginGame");
		
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.MuMayi).ToString(),
													PlayerPrefsManager.GetInstance().playerData.serverId,
													MyApp.GetInstance().token, MyApp.GetInstance().userName,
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
		string productName = payParam["productName"].ToString();
		string orderNo = payParam["orderNo"].ToString();

		Player p = PlayerDataManager.GetInstance().GetPlayerInfo();
		// After the order fields come the server id, nickname and level of the current player, in
		// this order.
		UnityCallSDKMethod("gotoPay", productName, productPrice, orderNo, PlayerPrefsManager.GetInstance().playerData.serverId.ToString(), p.nickname, p.level);
	}
}
