/*
 * Bridges login, payment, role reporting and exit to the Java activity. The login reply
 * true&name&token supplies the user name and token for SDKLoginGame. Entering a game sends the
 * gameId field with zone and role details through extendInfoSubmit, and exit is handed to the
 * native side.
 */
using LitJson;
using UnityEngine;

public class SDKOppoPlatform : BaseSDKPlatform
{
	/// <summary>
	/// Sent as the first argument of every extendInfoSubmit call.
	/// </summary>
	private string gameId = "YOUR_OPPO_GAME_ID";
	
	public SDKOppoPlatform()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log SDKOppoPlatform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split('&');

			// Needs three '&' fields starting with "true"; for example, "true&u1&t1" stores u1 and
			// t1.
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
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.Oppo).ToString(),
		                                                  PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                  MyApp.GetInstance().token, MyApp.GetInstance().userName,
		                                                  LoginEventCallback);
	}
	
	public override void SDKPay(JsonData payParam)
	{
		//商户订单号
		string notifyUrl = payParam["orderNo"].ToString();
		//商品名称
		string productName = payParam["productName"].ToString();
		//价格
		string productPrice = payParam["productPrice"].ToString();
		//商品ProductId
		string productId = payParam["productId"].ToString();
		//回调接口
		string callbackUrl = payParam["notifyUrl"].ToString();
		
		// The local named notifyUrl holds the order number, and callbackUrl holds payParam's
		// notifyUrl value.
		UnityCallSDKMethod("gotoPay", notifyUrl, notifyUrl, productPrice, productName, callbackUrl);
	}

	public override void enterGameCallSkdMethod(JsonData json)
	{
		string zoneId = json["zoneId"].ToString();//角色区服ID
		string roleName = json["roleName"].ToString(); //角色名称
		string roleLevel = json["roleLevel"].ToString();//角色等级
	
		// json must carry zoneId, roleName and roleLevel.
		UnityCallSDKMethod("extendInfoSubmit", gameId, zoneId, roleName, roleLevel);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log BaseSDKPlatform ExitGame");
		
		UnityCallSDKMethod("quitGame");
	}
}
