/*
 * Bridges login, payment and exit to the Java activity. The login reply is split on '#', and its
 * second field is kept as the token, which both SDKLoginGame and SDKPay send. Exit is handed to
 * the native side, and QuitGameCallBack closes the app regardless of its argument.
 */
using LitJson;
using UnityEngine;

public class SDK360Platform : BaseSDKPlatform
{
	public SDK360Platform()
	{
	}
	
	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDK360Platform SDKLoginCallBack");
		
		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split(linkChar);
			
			// For example, "true#abc" stores token abc, while a reply without '#' has one field
			// and fails.
			if (loginArr.Length > 1 && loginArr[0].Equals(resultTrue))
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
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.sdk360).ToString(),
													PlayerPrefsManager.GetInstance().playerData.serverId,
													MyApp.GetInstance().token, LoginEventCallback);
	}
	public override void SDKPay(JsonData payParam)
	{
		// All five keys must be present, and the token plus the player's userId, nickname and
		// playerId are sent alongside them.
		string itemName = payParam["productName"].ToString();
		string productOrderId = payParam["orderNo"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		string productId = payParam["productId"].ToString();
		string notifyUrl = payParam["notifyUrl"].ToString();

		Player p = PlayerDataManager.GetInstance().GetPlayerInfo();
		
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
