/*
 * Bridges login, payment, exit and a sound setting to the Java activity. The login reply is a
 * '*'-separated string whose first field must be "true". Its second field becomes the user name
 * that SDKLoginGame later sends. SDKMusicCallBack applies an on/off sound flag from native code to
 * the saved player settings.
 */
using LitJson;
using UnityEngine;

public class MiGuSDKPlatform : BaseSDKPlatform
{
	public MiGuSDKPlatform()
	{
	}

	public override void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log MiGuSDKPlatform SDKLoginCallBack");

		if (value != null)
		{
			string loginStr = (string)value;
			// For example, "true*user1" splits into two fields and succeeds, while "true" alone or
			// "false*x" fails and shows a tip. A null reply does nothing at all, and a non-string
			// reply throws at the cast above.
			string[] loginArr = loginStr.Split('*');

			if (loginArr.Length > 1 && loginArr[0] == resultTrue)
			{
				MyApp.GetInstance().userName = loginArr[1];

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
		GLogger.Log("sdk log MiGuSDKPlatform SDKLoginGame");

		// This class never stores a token, and an empty string fills the slot where the other
		// five-argument calls pass one.
		NetManager.LoginDataReq.GetInstance().GetLoginInf(((int)PlatformType.MiGu).ToString(),
													PlayerPrefsManager.GetInstance().playerData.serverId,
													string.Empty, MyApp.GetInstance().userName,
													LoginEventCallback);
	}

	public override void SDKPay(JsonData payParam)
	{
		if (payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		string productId = payParam["productId"].ToString();
		string orderNo = payParam["orderNo"].ToString();
		string productName = payParam["productName"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		UnityCallSDKMethod("gotoPay", productId, orderNo, productName, productPrice);
	}

	public override void ExitGame()
	{
		GLogger.Log("sdk log MiGuSDKPlatform ExitGame");

		UnityCallSDKMethod("quitGame");
	}

	public void SDKMusicCallBack(object value)
	{
		GLogger.Log("sdk log MiGuSDKPlatform SDKMusicCallBack " + value);

		string loginStr = (string)value;
		// bool.Parse accepts only true or false text, ignoring case; anything else throws before
		// any setting changes.
		bool isOpenMusic = bool.Parse(loginStr);

		if (isOpenMusic)
		{
			//打开音效
			PlayerPrefsManager.GetInstance().playerData.isPlayMusic = 0;
			PlayerPrefsManager.GetInstance().playerData.isPlayEffect = 0;
			AudioManager.GetInstance().PlayWhichMusic("Music_UI");
			AudioManager.GetInstance().TurnOnEffect();
		}
		else
		{
			//关闭音效
			PlayerPrefsManager.GetInstance().playerData.isPlayMusic = 1;
			PlayerPrefsManager.GetInstance().playerData.isPlayEffect = 1;
			AudioManager.GetInstance().CloseBGMusic();
			AudioManager.GetInstance().TurnOffEffect();
		}
		GameUtils.SetPlayerPrefs();
	}
}
