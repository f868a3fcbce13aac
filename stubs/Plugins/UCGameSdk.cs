// Stand-in for the UC game SDK (Unity plug-in): sign-in/billing is not rebuilt; each call only logs its name and arguments.
using UnityEngine;

public class UCGameSdk
{
	public static void setLogLevel(int logLevel) { Log("setLogLevel", logLevel); }

	public static void setOrientation(int orientation) { Log("setOrientation", orientation); }

	public static void setLoginUISwitch(int loginUISwitch) { Log("setLoginUISwitch", loginUISwitch); }

	public static void initSDK(bool debugMode, int logLevel, int cpId, int gameId, int serverId, string serverName, bool enablePayHistory, bool enableLogout)
	{
		Log("initSDK", debugMode, logLevel, cpId, gameId, serverId, serverName, enablePayHistory, enableLogout);
	}

	public static void login(bool enableGameAccount, string gameAccountTitle) { Log("login", enableGameAccount, gameAccountTitle); }

	public static void submitExtendData(string type, string data) { Log("submitExtendData", type, data); }

	// No payment is made and no result is reported.
	public static void pay(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName, string grade, string customInfo, string notifyUrl, string transactionNumCP)
	{
		Log("pay", allowContinuousPay, amount, serverId, roleId, roleName, grade, customInfo, notifyUrl, transactionNumCP);
	}

	static void Log(string name, params object[] args)
	{
		Debug.Log("UCGameSdk." + name + "(" + string.Join(", ", args) + ")");
	}
}
