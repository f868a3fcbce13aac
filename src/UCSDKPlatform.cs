/*
 * Bridges init, login, role reporting, payment and exit to the Java activity. Unlike the base
 * flow, init success is not assumed: the native answer reaches the string InitCallback, which
 * parses it for initFinishCallBack. The second '#' field of the login reply is kept as sid and
 * sent by SDKLoginGame through the separate UC login request. Entering a game forwards role and
 * zone details.
 */
using LitJson;
using UnityEngine;

public class UCSDKPlatform : BaseSDKPlatform
{
	public UCSDKPlatform()
	{
	}

	public override void SDKInit()
	{
		GLogger.Log("sdk log UCSDKPlatform SDKInit ");

		// No InitCallback call follows, so initFinishCallBack fires only when the string overload
		// below runs.
		UnityCallSDKMethod("gotoInit");
	}

	/// <summary>
	/// This overloads rather than overrides the bool version. bool.Parse accepts only true or false
	/// text, ignoring case, and throws on anything else.
	/// </summary>
	public virtual void InitCallback(string value)
	{
		GLogger.Log("sdk log UCSDKPlatform InitCallback");

		if (initFinishCallBack != null)
		{
			initFinishCallBack(bool.Parse(value));
		}

	}

	public override void SDKLogin()
	{
		GLogger.Log("sdk log UCSDKPlatform SDKLogin");

		UnityCallSDKMethod("gotoLogin");
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log UCSDKPlatform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			string[] loginArr = loginStr.Split(linkChar);
			// For example, "true#s1" stores sid s1, while "true" alone fails.
			if (loginArr.Length > 1 && loginArr[0].Equals(resultTrue))
			{
				MyApp.GetInstance().sid = loginArr[1];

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
		GLogger.Log("sdk log UCSDKPlatform SDKLoginGame");

		NetManager.LoginDataReq.GetInstance().GetUCLoginInf(MyApp.GetInstance().sid,
		                                                    ((int)PlatformType.UC).ToString(),
		                                                    PlayerPrefsManager.GetInstance().playerData.serverId,
		                                                    LoginEventCallback);
	}

	public override void enterGameCallSkdMethod(JsonData param)
	{
		GLogger.Log("sdk log UCSDKPlatform enterGameCallSkdMethod ");

		// SubimtPlayerInfo ignores its type argument, so an empty string is enough.
		SubimtPlayerInfo(string.Empty, param);
	}

	public override void SubimtPlayerInfo(string type, JsonData json)
	{
		GLogger.Log("sdk log UCSDKPlatform SubimtPlayerInfo ");

		string roleId = json["roleId"].ToString();
		string roleName = json["roleName"].ToString();
		string roleLevel = json["roleLevel"].ToString();
		string zoneId = json["zoneId"].ToString();
		string zoneName = json["zoneName"].ToString();

		UnityCallSDKMethod("getEnterGameStatics", roleId, roleName, roleLevel, zoneId, zoneName);
	}

	public override void SDKPay(JsonData payParam)
	{
		GLogger.Log("sdk log UCSDKPlatform SDKPay ");

		if (payParam == null)
		{
			GLogger.LogError("pay param is null ！");
			return;
		}

		string productOrderId = payParam["orderNo"].ToString();
		string productPrice = payParam["productPrice"].ToString();

		Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
		// The player's id and nickname come first, then the price and the order number.
		UnityCallSDKMethod("gotoPay", player.playerId.ToString(), player.nickname, productPrice, productOrderId);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log UCSDKPlatform ExitGame");
		
		UnityCallSDKMethod("quitGame");
	}
}
