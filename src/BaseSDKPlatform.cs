/*
 * Provides the default SDK bridge that platform subclasses override, with Android as the default
 * transport. Requests such as init, login and pay go out through UnityCallSDKMethod, which invokes
 * a named Java method on the current Unity activity. Results come back through InitCallback,
 * SDKLoginCallBack and SDKPayCallBack, which notify whoever set the public delegates. Exit shows a
 * confirm dialog before quitting.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// String codes for kinds of player-info submission; only the codes are defined here.
/// </summary>
public class SubmitInfoType
{
	public const string UpgradeType = "1";
	public const string CreateType = "2";
	public const string EnterType = "3";
	public const string ExitType = "4";
}

public class BaseSDKPlatform : MonoBehaviour
{
	protected const char linkChar = '#';
	/// <summary>
	/// Login parsers that check a success flag compare the first reply field to this text exactly,
	/// so "True" or "TRUE" counts as a failure.
	/// </summary>
	protected const string resultTrue = "true";

	public delegate void RechargeFinishCallback(object value);
	public RechargeFinishCallback rechargeFinishCallback;

	public delegate void LoginFinishCallBack(bool value);
	public LoginFinishCallBack loginFinishCallBack;

	public delegate void InitFinishCallBack(bool value);
	public InitFinishCallBack initFinishCallBack;

	public BaseSDKPlatform()
	{

	}

	public virtual void SDKOpenURL(string url)
	{
	}
	
	/// <summary>
	/// 是否显示自有账号
	/// </summary>
	/// <returns></returns>
	public virtual bool IsShowTeldalorAccount()
	{
		return false;
	}
	
	public virtual void SDKInit()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKInit");
		
		InitCallback(true);
	}
	
	public virtual void InitCallback(bool value)
	{
		GLogger.Log("sdk log BaseSDKPlatform InitCallback");
		
		if (initFinishCallBack != null)
		{
			initFinishCallBack(value);
		}
	}


	public virtual void SDKLogin()
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLogin");

		UnityCallSDKMethod("gotoLogin");
	}

	public virtual void SDKLogin(string flag)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLogin Param " + flag);
		
		UnityCallSDKMethod("gotoLogin", flag);
		
		// Unlike the parameterless overload, this one also reports initialization as successful
		// right after the login request.
		InitCallback(true);
	}

	public virtual void SDKLoginCallBack(object value)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLoginCallBack");

		if (loginFinishCallBack != null)
		{
			// Any non-null value counts as success, and the delegate is cleared only in that case.
			// After a failure (null), the same subscriber stays set for a later attempt.
			loginFinishCallBack(value != null);
			if (value != null)
			{
				loginFinishCallBack = null;
			}
		}
	}

	public virtual void SDKLoginGame(EventDispatcher.EventCallback LoginEventCallback)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKLoginGame");
	}

	public virtual void SDKPay(JsonData payParam)
	{
		if (payParam == null)
		{
			GLogger.LogError("sdk log pay param is null ！");
			return;
		}
		string productOrderId = payParam["orderNo"].ToString();
		string productPrice = payParam["productPrice"].ToString();
		
		// Only the price and the order number reach the Java side, in that order, and both keys
		// must be present in payParam.
		UnityCallSDKMethod("gotoPay", productPrice, productOrderId);
	}

	public virtual void SDKPayCallBack(object value)
	{
		GLogger.Log("sdk log BaseSDKPlatform SDKPayCallBack");

		if (rechargeFinishCallback != null)
		{
			rechargeFinishCallback(value);
		}
	}

	public virtual void enterGameCallSkdMethod(JsonData json)
	{
		GLogger.Log("sdk log BaseSDKPlatform enterGameCallSkdMethod");
	}

	public virtual void ExitGame()
	{
		GLogger.Log("sdk log BaseSDKPlatform ExitGame");

		AlertConfirmController.GetInstance().pushAlertMsg("是否退出游戏！",
		                                                  ExitGameCallBack, null,
		                                                  null, false, null);
	}

	private void ExitGameCallBack(bool isConfirm)
	{
		if (isConfirm)
			Application.Quit();
	}

	public virtual void ChangeAccountCallBack()
	{
		GLogger.Log("sdk log BaseSDKPlatform ChangeAccountCallBack");

		GameUtils.GoToLogin();
	}

	public virtual void PopExitView()
	{
		GLogger.Log("sdk log BaseSDKPlatform ToLogin");
		
		GameObject toLoginView = Instantiate(ResManager.LoadRes("Prefab/Setting/SettingMenuToLogin")) as GameObject;
		
		toLoginView.SetActive(true);
		
		GameUtils.PopupComponent(toLoginView, null,true,1000);
	}

	public virtual void SubimtPlayerInfo(string type, JsonData json)
	{
		GLogger.Log("sdk log BaseSDKPlatform SumbimtPlayerInfo");
	}

	public void UnityCallSDKMethod(string methodName, params object[] args)
	{
		GLogger.Log("UnityCallSDKMethod======>>>>>> " + methodName);

		// The using blocks dispose both Java references, so each call releases its JNI handles.
		// The args are passed through in order, so the Java method's signature must match their
		// count and types.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call(methodName, args);
			}
		}
	}

	
}
