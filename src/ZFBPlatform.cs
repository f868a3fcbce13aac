/*
 * Starts a ZFB payment through the current Android activity's gotoZFBPay and reports the string
 * result back as a bool. productName is sent as the order id, and the integer price as a decimal
 * string. A missing callback only logs at call time.
 */
using UnityEngine;
using LitJson;

public class ZFBPlatform: MonoBehaviour {
	private string platform;
	private string name;
	private long openId;
	private string token;
	private string nickname;
	public delegate void RechargeZFBCallBack(bool isSuccess);
	public RechargeZFBCallBack rechargeZFBCallBack = null;
	/// <summary>
	/// 支付宝充值
	/// </summary>
	/// <param name="productName">Product name.</param>
	/// <param name="extInfo">Ext info.</param>
	/// <param name="productPrice">Product price.</param>
	public void GotoZFBPay(string productName, string extInfo, int productPrice)
	{
		GLogger.Log("支付宝支付");
		string orderid = productName;
		string amount = productPrice.ToString();
		GLogger.Log("productName"+productName);
		GLogger.Log("extInfo"+extInfo);
		if (rechargeZFBCallBack == null) {
			GLogger.Log("支付宝支付-------未指定回调");
		}
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
		{  
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) 
			{  
				// Argument order is an empty string, the order id, extInfo, then the amount.
				jo.Call("gotoZFBPay",string.Empty, orderid ,extInfo ,amount);
			}
		}
	}
	/// <summary>
	/// 支付宝支付回调函数
	/// </summary>
	/// <param name="_str"></param>
	private void RechargeZFBCallback(string _str){
		GLogger.Log ("SDK回调");
		// Only the exact string "true" counts as success.
		bool isSuccess = _str == "true";
		if (rechargeZFBCallBack != null) {
			GLogger.Log("支付宝回调");
			rechargeZFBCallBack(isSuccess);
		}else{
			// With no callback the result is logged and dropped.
			GLogger.Log("支付宝回调失败");
		}
	}
}
