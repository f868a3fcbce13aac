/*
 * Keeps one lazily created manager holding an AccountData that is stored as JSON in a file named
 * AccountInfo under GameUtils.getPersistentPath. GetAccountData rereads the file on each call and
 * replaces the held object when the read succeeds. Flush serialises the held object and overwrites
 * the file, so callers change the returned object and then call Flush. File errors are only
 * logged.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// 帐号信息管理类
/// </summary>
public class AccountDataManager {

	/// <summary>
	/// 帐号信息
	/// </summary>
	private AccountData accountData = new AccountData();

	/// <summary>
	/// 对象管理类的实例，这个类是单实例的。
	/// </summary>
	/// <value>The instance.</value>
	private static AccountDataManager instance = null;


	/// <summary>
	/// 获得AccountDataManager 的静态实例
	/// </summary>
	public static AccountDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new AccountDataManager ();
		}

		return instance;
	}

	/// <summary>
	/// Clears all.
	/// </summary>
	public void ClearAll() {
		// Only the static reference is dropped, so the next GetInstance builds a new manager with
		// a default AccountData, while any caller still holding the old instance keeps using it.
		instance = null;
	}

	/// <summary>
	/// 获得帐号信息
	/// </summary>
	/// <returns>帐号信息</returns>
	public AccountData GetAccountData(){
		string msg = ReadAccountFile ();
		// A null result means the read failed, for example because no file exists yet; the
		// in-memory data, which starts as a default AccountData, is then returned unchanged.
		if (msg != null)
		{
			accountData = LitJson.JsonMapper.ToObject<AccountData>(msg);
		}

		return accountData;
	}

	/// <summary>
	/// 刷新账号到文件
	/// </summary>
	public void Flush(){
		string msg = LitJson.JsonMapper.ToJson(accountData);

		WriteAccountFile(msg);
	}


	/// <summary>
	/// 读取帐号信息
	/// </summary>
	private string ReadAccountFile()
	{
        string msg = null;
		string fileName = "AccountInfo";
		try{
			string datapath =GameUtils.getPersistentPath();
            GLogger.Log(datapath + "========");
			FileInfo t = new FileInfo(datapath+fileName);
			using(StreamReader sr = t.OpenText()){
				msg = sr.ReadToEnd();
				sr.Close();
			}
		}catch(System.Exception e)
		{
            GLogger.Log(e.Message);
		}

		return msg;
	}

	/// <summary>
	/// 写帐号信息
	/// </summary>
	/// <returns>The account file.</returns>
	/// <param name="msg">Message.</param>
	private void WriteAccountFile(string msg)
	{
		// A null or empty JSON string writes nothing, so an existing file is kept as it is.
		if (msg == string.Empty || msg == null)
		{
			return;
		}

		string fileName = "AccountInfo";
		try{
			string datapath = GameUtils.getPersistentPath();
            GLogger.Log(datapath+"========");

			FileInfo t = new FileInfo(datapath+fileName);

			using(StreamWriter sw = t.CreateText()){
				sw.WriteLine(msg);
				sw.Close();
			}
		}catch(System.Exception e)
		{
            GLogger.Log(e.Message);
		}

	}
	
	
}
