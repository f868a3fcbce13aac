/*
 * Loads Unity asset bundles and returns textures or sprites from them by a numeric symbol and a
 * mark. One instance is created on a shared game object and set up by Init. SetConfigData must run
 * before GetBundleUrlList or LoadAsset, because both walk the parsed config list. Loaded bundles
 * come back through SetBoundle or the HandleFinishDownload callback. They go either into a
 * dictionary keyed by bundle name or into a single update bundle, which LoadAsset checks first for
 * assets that ResourceUpdate reports as new. ClearAll unloads everything and resets the static
 * state, so the next GetInstance builds a fresh instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

/// <summary>
/// Bundle manager.
/// </summary>
public class BundleManager : MonoBehaviour {

	/// <summary>
	/// Relative path of the JSON config file that SaveConfig writes under the streaming assets
	/// folder.
	/// </summary>
	public const string BundleConfigFileName = "/AssetBundle/BundleConfig.txt";
	/// <summary>
	/// Base name of the update bundle; SetBoundle treats any file name containing it as the update
	/// bundle, and GetBundleUrlList appends ".unity3d" to it.
	/// </summary>
	public const string BundleUpdateFileName = "CardUpdate";
	private static BundleManager instance = null;
	//加载次数
	public static int totalbundleNum = 0;
	//加载的bundle数量
	public static float loadedNum = 0;
	//下载完成后，协成清除的bundle列表
	public static List<WWW> wwwList = new List<WWW>();
	//总共的bundle数量
	public static int otherLoadedNum = 1;
	/// <summary>
	/// Set when GetInstance adds the component and cleared by ClearAll, so only one component is
	/// added until the manager is cleared.
	/// </summary>
	public static bool isClone = false;
	public static bool isLoad = false;


	/// <summary>
	/// Folder of the bundles shipped with the game, set in Init; file names are appended to it
	/// directly, so it ends with "/".
	/// </summary>
	private string bundlePath;
	private string filePath;

	/// <summary>
	/// Chooses how bundles are keyed: true keys them by bundle name, false by the file name after
	/// the last "/". Init sets it to true.
	/// </summary>
	private bool isMulti;

	/// <summary>
	/// Entries parsed from the JSON config; LoadAsset matches their symbol and builds asset names
	/// from their assetPrefix.
	/// </summary>
	private List<BundleConfig> configData;
	private List<AssetBundle> bundlesData;
	private AssetBundle bundleUpdate;
	/// <summary>
	/// Loaded bundles keyed by bundle name without extension, for example "SmallCards".
	/// </summary>
	private Dictionary<string,AssetBundle> bundlesDatas;
	private string fromFilePath = string.Empty;

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static BundleManager GetInstance()
	{

		// Creates the instance only on the first call, or on the first call after ClearAll.
		if(instance == null && !isClone)
		{
			// PublicGameObject.publicGameObj must already exist, since the component is attached
			// to it.
			instance = PublicGameObject.publicGameObj.AddComponent<BundleManager>();
			isClone = true;
			// Init runs before the instance is returned, so the lists and the bundle path are
			// ready for the caller.
			instance.Init();
		}
		return instance;
	}

	/// <summary>
	/// Unload(false) frees each bundle but keeps assets already loaded from it. Null entries are
	/// skipped, because a failed WWW load can store a null bundle.
	/// </summary>
	public void ClearAll()
	{
		configData.Clear();
		bundlesData.Clear();
		foreach(AssetBundle b in bundlesDatas.Values)
		{
			if(b != null)
				b.Unload(false);
		}
		bundlesDatas.Clear();
		if(bundleUpdate != null)
			bundleUpdate.Unload(false);
		bundleUpdate = null;
		// Destroy removes the component; the static resets that follow let GetInstance create a
		// new one.
		Destroy(this);
		isClone = false;
		instance = null;
		totalbundleNum = 0;
		loadedNum = 0;
	}

	/// <summary>
	/// Replaces the whole config list with the parsed JSON; until this runs, configData is the
	/// empty list from Init.
	/// </summary>
	public void SetConfigData(string fileCtx)
	{
		GLogger.Log("BundleManage SetConfigData fileCtx:" + fileCtx);
		configData = LitJson.JsonMapper.ToObject<List<BundleConfig>>(fileCtx);
	}

	/// <summary>
	/// Init this instance.
	/// </summary>
	public void Init()
	{
		bundlePath = GameUtils.GetAssetPath() +  "/AssetBundle/Android/" ; 
		GLogger.Log ("BundleManage Init bundlePath:" + bundlePath);
		isLoad = false;
		configData = new List<BundleConfig>();
		bundlesData = new List<AssetBundle>();
		bundleUpdate = new AssetBundle();
		bundlesDatas = new Dictionary<string, AssetBundle>();
		isMulti = true;
		// totalbundleNum counts this Init call plus each LoadBundle that starts a download.
		totalbundleNum ++;
	}

	/// <summary>
	/// Returns the update bundle path first, but only if ResourceUpdate has a new copy of it, then
	/// one path per config entry in config order. Example: one entry "SmallCards" with no new copy
	/// gives [bundlePath + "SmallCards.unity3d"].
	/// </summary>
	public List<string> GetBundleUrlList()
	{
		List<string> urlList = new List<string>();
		string fileName = BundleUpdateFileName + ".unity3d";
		string FilePath = string.Empty;
		if(ResourceUpdate.GetInstance().isHasNewRes(fileName))
		{
			FilePath = GameUtils.GetDocumentsPath() + "/" + fileName;
			FilePath = FilePath.Replace("file://", string.Empty);
			urlList.Add(GameUtils.GetDocumentsPath() + "/" + fileName);
		}
		FilePath = string.Empty;
		for(int i = 0; i < configData.Count; ++i)
		{
			string fName = configData[i].bundleName + ".unity3d";
			if(ResourceUpdate.GetInstance().isHasNewRes(fName))
			{
				FilePath = GameUtils.GetDocumentsPath() + "/" + fName;
				FilePath = FilePath.Replace("file://", string.Empty);
			}
			else{
				FilePath = bundlePath + fName;
			}
			urlList.Add(FilePath);
		}
		return urlList;
	}

	/// <summary>
	/// Sets the boundle.
	/// </summary>
	/// <param name="fileName">File name.</param>
	/// <param name="wwwData">Www data.</param>
	public void SetBoundle(string fileName, WWW wwwData)
	{
		// A name like "SmallCards.unity3d" is stored under "SmallCards". A name with no dot gives
		// IndexOf -1, and Substring then throws. A name already in the dictionary makes Add throw.
		AssetBundle bundle = wwwData.assetBundle;
		if(fileName.IndexOf(BundleUpdateFileName) >=0)
		{
			bundleUpdate = bundle;
		}else {
			bundlesDatas.Add(fileName.Substring(0, fileName.IndexOf(".")), bundle);
		}
	}

	/// <summary>
	/// Saves the config.
	/// </summary>
	private void SaveConfig()
	{
		// Appends a "SmallCards" entry to the current config list and writes the whole list as
		// JSON. CreateText replaces any existing file.
		BundleConfig conf5 = new BundleConfig();
		conf5.bundleName = "SmallCards";
		conf5.type = 1;
		// With type 1 the symbol is 1 * 1000 + 1 = 1001.
		conf5.symbol = conf5.type * 1000 + 1;
		conf5.assetPrefix = "CD_S_";
		conf5.desc = "卡牌ico";
		
		configData.Add(conf5);

		string str = LitJson.JsonMapper.ToJson(configData);
		StreamWriter file;
		FileInfo fileInFo=new FileInfo(Application.streamingAssetsPath + "/" + BundleConfigFileName);
		file = fileInFo.CreateText();
		file.Write(str);
		file.Close();
		file.Dispose();
	}

	/// <summary>
	/// Loads the asset by symbol and mark.
	/// </summary>
	/// <returns>Object</returns>
	/// <param name="symbol">Symbol.</param>
	/// <param name="mark">Mark.</param>
	public System.Object LoadAsset(int symbol, int mark, bool isSprite = false)
	{
		// Scans the config list for the first entry with this symbol and builds the asset name
		// from its prefix and the mark. For example, prefix "CD_S_" and mark 12 give "CD_S_12".
		// The result is a Sprite when isSprite is set, otherwise a Texture, and null when nothing
		// is found.
		if(mark == 0)
			GLogger.Log("mark is zero" );
		for(int i =0; i <configData.Count; i++)
		{	
			if(configData[i].symbol == symbol)
			{
				string assetName = configData[i].assetPrefix + mark;
				// The update bundle takes priority when ResourceUpdate lists this asset name as
				// new.
				if(ResourceUpdate.GetInstance().isHasNewRes(assetName) && bundleUpdate != null)
				{
					if(isSprite)
					{
						return bundleUpdate.Load(assetName, typeof(Sprite));
					}
					Object gb = bundleUpdate.Load(assetName, typeof(Texture));
					if(gb == null)
					{
						GLogger.Log(assetName + "\t source do not exist in bundleUpdate");
					}
					return gb;
				}

				// Bundles keyed by bundle name: a missing key and a null bundle both log and
				// return null.
				if(isMulti)
				{
				if(!bundlesDatas.ContainsKey(configData[i].bundleName))
				{
					GLogger.Log(configData[i].bundleName + " AssetBundle source do not exist");
					return null;
				}
				AssetBundle bundle =bundlesDatas[configData[i].bundleName];
				if(bundle == null)
				{
					GLogger.Log(configData[i].bundleName + " AssetBundle source do not exist");
					return null;
				}
				if(isSprite)
				{
					return bundlesDatas[configData[i].bundleName].Load(assetName, typeof(Sprite));
				}

						Object gb  = bundlesDatas[configData[i].bundleName].Load(assetName, typeof(Texture));
						if(gb == null)
						{
							GLogger.Log(configData[i].bundleName + "\t" + assetName + "\t source do not exist");
						}
						return gb;
				}
				else{
					// Bundles keyed by asset name: the texture case returns the bundle's main
					// asset instead of loading it by name.
					if(!bundlesDatas.ContainsKey(assetName))
					{
						GLogger.Log(assetName + " AssetBundle source do not exist");
						return null;
					}
					AssetBundle bundle = bundlesDatas[assetName];
					if(isSprite)
					{
						return bundle.Load(assetName, typeof(Sprite));
					}
					return bundle.mainAsset as Texture;
				}

			}
		}

		// No config entry has this symbol.
		GLogger.Log("\tsymbol" + symbol + "\t mark" + mark + "\t symbol do not exist");
		return null;
	}
	
	IEnumerator LoadDatas(string bundleName, Object gb)
	{
		
		WWW www = new WWW(bundleName);
		yield return www;
		gb = www.assetBundle.mainAsset;
	}
	
	
	/// <summary>
	/// Loads the finish callback.
	/// </summary>
	/// <param name="www">Www.</param>
	/// <param name="bundleName">Bundle name.</param>
	/// <param name="isUpdate">If set to <c>true</c> is update.</param>
	private void loadFinishCallback(WWW www, string bundleName, bool isUpdate)
	{
		// Matches HandleFinishDownload. When isMulti is false the key drops the folder part, so
		// "ui/icons" becomes "icons". Add throws if that key is already stored.
		AssetBundle gb = www.assetBundle;
		string tempbundlename = bundleName;
		if(!isMulti)
		{
			tempbundlename = bundleName.Remove(0, bundleName.LastIndexOf("/") + 1);
		}
		if(!isUpdate)
		{
			bundlesDatas.Add (tempbundlename, gb);
		}else {
			bundleUpdate = gb;
		}
	}
	
	/// <summary>
	/// Loads the datas.
	/// </summary>
	/// <param name="bundleName">Bundle name.</param>
	/// <param name="finish">Finish.</param>
	/// <param name="isUpdate">If set to <c>true</c> is update.</param>
	private void LoadData(string bundleName, HandleFinishDownload finish, bool isUpdate)
	{
		StartCoroutine(LoadBundle(bundleName, finish, false));
	}
	
	/// <summary>
	/// Loads the datas.
	/// </summary>
	/// <returns>The datas.</returns>
	/// <param name="bundleName">Bundle name.</param>
	private AssetBundle LoadDatas(string bundleName)
	{
		
		// Synchronous counterpart of LoadBundle: reads the shipped bundle file directly and
		// returns null after logging if it cannot be opened.
		string path = (bundlePath + bundleName + ".unity3d");
		
		AssetBundle gb = AssetBundle.CreateFromFile(path);
		if(gb == null)
		{
			GLogger.Log("download bundle failed");
		}
		return gb;
	}
	
	//___________________加载方法
	
	public delegate void HandleFinishDownload(WWW www, string bundleName, bool isUpDate);
	
	/// <summary>
	/// 物理路径请使用file://开头请求
	/// </summary>
	/// <param name="url">URL.</param>
	/// <param name="finishFun">Finish fun.</param>
	/// <param name="isUpdate">If set to <c>true</c> is update.</param>
	IEnumerator DownLoad(string url, HandleFinishDownload finishFun, bool isUpdate = false)
	{
		// The callback receives an empty bundle name and runs before Dispose, so it must read what
		// it needs from www during the call.
		GLogger.Log(url);
		WWW www = new WWW(url);
		yield return www;
		
		if(finishFun != null)
		{
			finishFun(www, string.Empty, isUpdate);
		}
		
		www.Dispose();
	}
	
	
	/// <summary>
	/// Loads the bundle.
	/// </summary>
	/// <returns>The bundle.</returns>
	/// <param name="bundleName">Bundle name.</param>
	/// <param name="finish">Finish.</param>
	/// <param name="isUpdate">If set to <c>true</c> is update.</param>
	IEnumerator LoadBundle(string bundleName, HandleFinishDownload finish, bool isUpdate = false)
	{
		// Empty names are skipped and are not counted in totalbundleNum.
		if(bundleName.Length >= 1)
		{
			totalbundleNum ++;
			string path = bundlePath + bundleName + ".unity3d";
			if(isUpdate)
			{
				path = path.Replace("file://", string.Empty);
			}
			if(ResourceUpdate.GetInstance().isHasNewRes(bundleName + ".unity3d"))
			{
				path = GameUtils.GetDocumentsPath() + "/" + bundleName + ".unity3d";
			}
			WWW download = new WWW (path);
			GLogger.Log("BundleManager LoadBundle path: " + path);
			wwwList.Add(download);
			yield return download;
			// On an error or a missing bundle the coroutine ends without calling finish or
			// counting loadedNum, so loadedNum then stays below totalbundleNum.
			if(download.error != null)
			{
				GLogger.LogError (download.error);
				yield break;
			}
			if(download.assetBundle == null)
			{
				GLogger.Log("download bundle dailed");
				yield break;
			}

			if(download.isDone && (finish != null))
			{
				finish(download, bundleName, isUpdate);
				loadedNum ++;
			}
			
		}
		
	}
}
