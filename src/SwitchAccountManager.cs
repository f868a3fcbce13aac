/*
 * Tracks how the player logged in, reads saved account data from Unity PlayerPrefs, and checks
 * phone and email formats for registration. The login type is written as an int under
 * "AccountType" by SetAccountTypeToLocal and mapped back by GetLoginType. The accountType field
 * holds the in-memory type used for the display label. Account and password are saved through
 * PlayerPrefsManager and GameUtils.SetPlayerPrefs, and read back from the "Account" and "Password"
 * keys.
 */
using System.Text.RegularExpressions;
public class SwitchAccountManager{
	public bool isSwitchAccount = false;          //是否为切换账号登录
	
	/** * 当前账号 */
	private string currentAccount = string.Empty;
	
	/** * 当前账号昵称 */
	private string currentAccountNick = string.Empty;
	
	/** * 登录类型 */
	public AccountType accountType = AccountType.visitorLogin;
	
	/** * 手机号验证 */
	private Regex phoneNumberRegex = new Regex(@"^[0-9]{11,11}$");
	
	/** * 邮箱验证 */
	private Regex emailRegex = new Regex(@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
	
	public SwitchAccountManager(){
	}
	
	#region 获取单例
	private static SwitchAccountManager instance = null;
	
	public static SwitchAccountManager GetInstance()
	{
		if(instance == null)
		{
			instance = new SwitchAccountManager();
		}
		return instance;
	}
	#endregion
	
	#region 登录方式
	/**
	 * 获取登录类型
	 */
	public AccountType GetLoginType()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset type reads as visitor login.
		// Only 2, 3 and 4 map to other types, and any other stored value, 1 included, gives none.
		if(UnityEngine.PlayerPrefs.GetInt("AccountType") == 0)
		{
			return AccountType.visitorLogin;
		}
		
		AccountType type = AccountType.none;
		switch( UnityEngine.PlayerPrefs.GetInt("AccountType"))
		{
		case 2:
			type = AccountType.accountLogin;
			break;
			
		case 3:
			type = AccountType.sinaLogin;
			break;
			
		case 4:
			type = AccountType.QQLogin;
			break;
		default:
			break;
		}
		return type;
	}
	#endregion
	
	#region  保存登录数据及账号密码
	/**
	 * 记录账号类型
	 */
	public void SetAccountTypeToLocal(AccountType type)
	{
		// The enum is stored as its int value, so GetLoginType recovers it only for the values it
		// lists.
		UnityEngine.PlayerPrefs.SetInt("AccountType",(int)type);
        GLogger.LogError(">>>>>>>>>>>>>>>>PlayerPrefs.GetInt (\"AccountType\") AccountType  "+UnityEngine.PlayerPrefs.GetInt ("AccountType"));
		accountType = type;
	}
	
	/**
	 * 保存账号密码
	 */
	public void SaveAccountAndPwd(string account,string pwd)
	{
		// An empty account or password saves nothing.
		if (!string.IsNullOrEmpty(account) && !string.IsNullOrEmpty(pwd))
		{
			PlayerPrefsManager.GetInstance().playerData.account = account;
			PlayerPrefsManager.GetInstance().playerData.password = pwd;       
			GameUtils.SetPlayerPrefs();	
		}
	}
	#endregion
	
	#region 获取用户名
	/**
	 * 获取当前账号类型
	 */
	public string GetCurrentAccountType()
	{
		// none and visitorLogin share the guest label. Any value not listed returns null.
		string typeName = null;
		switch(accountType)
		{
		case AccountType.none:
			typeName = "来宾登录";
			break;
		case AccountType.visitorLogin:
			typeName = "来宾登录";
			break;
		case AccountType.accountLogin:
			typeName = "账号登录";
			break;
		case AccountType.sinaLogin:
			typeName = "新浪微博登录";
			break;
		case AccountType.QQLogin:
			typeName = "QQ登录";
			break;
		default:
			break;
		}
		return typeName;
	}
	
	/**
	 * 获取当前账号
	 */
	public string GetCurrentAccount()
	{
		// An empty saved account falls back to the device name. The cached field keeps the saved
		// value, not the fallback.
		currentAccount = UnityEngine.PlayerPrefs.GetString("Account");
		if( currentAccount.Length == 0)
		{
			return GameUtils.GetDeviceName();
		}
		return currentAccount;
	}
		
	/**
	 * 获取当前密码 
	 */
	public string GetCurrentPassword()
	{
		return UnityEngine.PlayerPrefs.GetString("Password");
	}
	
	/**
	 * 返回当前账户昵称
	 */
	public string GetCurrentNick()
	{
		currentAccountNick = PlayerDataManager.GetInstance().GetPlayerInfo().nickname;
		return currentAccountNick;
	}
	#endregion
	
	#region 跳转注册
	/**
	 * 手机号验证
	 */
	public bool IsPhoneNumber(string phoneNumber)
	{
		// Accepts exactly 11 digits after trimming. Example: " 13800000000 " matches, and a
		// 10-digit string does not.
		return phoneNumberRegex.IsMatch(phoneNumber.Trim());
	}
	
	/**
	 * 邮箱验证
	 */
	public bool IsEmailAddress(string emailNumber)
	{
		// The local part takes word characters, hyphens and dots. The domain is either dotted
		// labels ending in 2 to 4 letters or 1 to 3 digits, or a bracketed numeric form.
		return emailRegex.IsMatch(emailNumber.Trim());
	}
	#endregion
}
