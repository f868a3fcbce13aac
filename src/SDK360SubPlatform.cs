/*
 * Bridges login, payment and exit to the Java activity. The login reply is split on '*' and its
 * second field is kept as the token. SDKLoginGame sends that token under the SDK360_Sub platform
 * id, and SDKPay sends it with the order. Exit goes to the native side, and QuitGameCallBack
 * closes the app regardless of its argument.
 */
using LitJson;
using UnityEngine;

public class SDK360SubPlatform:BaseSDKPlatform
{
	public SDK360SubPlatform()
	{
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDK360Platform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('*');
			
			// For example, "true*abc" stores token abc, while "true#abc" has one field and fails.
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
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.SDK360_Sub).ToString(),
													PlayerPrefsManager.GetInstance().playerData.serverId,
													MyApp.GetInstance().token, LoginEventCallback);
	}
	public override void SDKPay(JsonData payParam)
	{
		string itemName = payParam["productName"].ToString();
		string productOrderId = payParam["orderNo"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		string productId = payParam["productId"].ToString();
		string notifyUrl = payParam["notifyUrl"].ToString();

		Player p = PlayerDataManager.GetInstance().GetPlayerInfo();
		
		// The argument order must match the Java gotoPay method: token, userId, price, name,
		// product id, notify URL, nickname, playerId, order number.
		UnityCallSDKMethod("gotoPay", MyApp.GetInstance().token, p.userId, productPrice, itemName, productId,
		           notifyUrl, p.nickname, p.playerId.ToString(), productOrderId);
	}

	public override void ExitGame()
	{
		UnityCallSDKMethod("quitGame");
	}

	public void QuitGameCallBack(string n)
	{
		Application.Quit();
	}
}
