using System.Text;
using UnityEngine;

public class PlayerPrefsManager
{
	private static PlayerPrefsManager instance = null;
	public PlayerPrefsData playerData{get;set;}
	string dataID = "GameData";
	string dataInfo = string.Empty;
	string dataStr;
		
	/// <summary>
	/// Drops the shared instance, so the next GetInstance builds a fresh one.
	/// </summary>
	public void ClearAll(){
		instance = null;
	}
	
	public static PlayerPrefsManager GetInstance(){
		if(instance == null){
			instance = new PlayerPrefsManager();
		}
		return instance;
	}

	public void RemoveData(){
		PlayerPrefs.DeleteAll();
		playerData = new PlayerPrefsData();
        GetData();
	}

	public void SetData(){
		PlayerPrefs.DeleteKey(dataID);
		dataInfo = LitJson.JsonMapper.ToJson(playerData);
		PlayerPrefs.SetString(dataID,dataInfo);
		dataStr = dataInfo;
		GLogger.Log("set data");
	}

	/// <summary>
	/// On first run, defaults are created and saved. The stored text is read once into dataStr
	/// (which SetData keeps up to date) and reparsed from that cache on later calls.
	/// </summary>
	public PlayerPrefsManager GetData(){
		if(!PlayerPrefs.HasKey(dataID)){
			playerData = new PlayerPrefsData();
			SetData();
		}
		if(dataStr==null)
		{
			dataStr = PlayerPrefs.GetString(dataID);
			GLogger.Log("GetData");
		}
		if(dataStr!=null){
			playerData = new PlayerPrefsData();
			playerData = LitJson.JsonMapper.ToObject<PlayerPrefsData>(dataStr);
			
			return instance;
		}
		
		return null;
	}
}
