/*
 * Drives the startup loading of downloaded content. LoadedDocumentRes first fetches the bundle
 * config and gives its text to BundleManager. LoadBundleCfgFinish then queues every bundle URL,
 * the files listed in a saved update list under the documents path, and three battle demo files,
 * and runs them all through DownLoadMananger. DownLoadOneFinish routes each result by file name to
 * a code assembly, database bytes, a prefab bundle, protocol JSON or battle demo text, and also
 * registers with BundleManager any file named in a bundle URL. When the queue empties, LoadFinish
 * marks the work done and starts SQLite setup, which is handed updateFinish.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

public class LocalResourceManager : MonoBehaviour
{
    public delegate void HandleFinishDownload(WWW www);
    public static readonly String UPDATE_RES_LIST = "updateResList.txt";
    public static readonly String Dll_VERSION_FLIE = "lxxc_dll.unity3d";
    public static readonly String AB_VERSION_FLIE = "updatePrefab.unity3d";
    public static readonly String PROTO_BUFF = "protobuff.txt";
    public static readonly String XML_CONFIG = "xmlConfig.zip";

    public static readonly String BATTLE_MONST_DATA = "BattleDemoMonsterData.txt";
    public static readonly String BATTLE_DATA = "BattleDemoBattleData.txt";
    public static readonly String BATTLE_PLAYER_DATA = "BattleDemoPlayerData.txt";
    private static String LOCAL_RES_PATH = String.Empty;
    private static LocalResourceManager instance;
    public DownLoadMananger.DownLoadResProgress downloadProgress;
    public DownLoadMananger.DownFinish updateFinish;

    [HideInInspector]
    public byte[] dbBytes;
    public byte[] dbCompressBytes;
    private List<String> loadResource;
    public static LocalResourceManager GetInstance()
    {
        return instance;
    }

    private void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
	public void LoadedDocumentRes()
	{
		// isFinish is static, so once LoadFinish has run, later calls on any instance skip all
		// downloads and only call updateFinish.
		if(isFinish)
		{
			if(updateFinish!=null)
				updateFinish();
			return;
		}
		// InitParam clears callbacks left from any earlier batch before this batch's callbacks are
		// set.
		DownLoadMananger.GetInstance().InitParam();
		String bundleInfoPath = GameUtils.GetAssetPath() + "/" + "AssetBundle/" + "BundleConfig.txt";
		DownLoadMananger.GetInstance().downLoadOneFinish = loadBundleCfgOneFinish;
		DownLoadMananger.GetInstance().downFinish = LoadBundleCfgFinish;
		List<String> loadBundleCfg = new List<string>();

		loadBundleCfg.Add(bundleInfoPath);

		DownLoadMananger.GetInstance().StartDownLoad(loadBundleCfg);
	}
	private void loadBundleCfgOneFinish(string fileName, WWW wwwData)
	{
		GLogger.Log("LocalResourceManager loadBundleCfgOneFinish fileName:" + fileName);
		BundleManager.GetInstance().SetConfigData(wwwData.text);
	}
	
	/// <summary>
	/// Runs only after the config has been handed to BundleManager, so GetBundleUrlList sees the
	/// new config. bundleList must be set here before DownLoadOneFinish can run.
	/// </summary>
	private void LoadBundleCfgFinish()
	{
		LOCAL_RES_PATH = GameUtils.GetDocumentsPath() + "/";
		
		string oldUpdate = GetOldUpdateList();
		
		bundleList = BundleManager.GetInstance().GetBundleUrlList();

		if (loadResource == null)
		{
			loadResource = new List<string>();
		}
		loadResource.AddRange(bundleList);
		
		if (oldUpdate != string.Empty)
		{
			// GetFileContent ends every line with "\n", so the last element is empty and the check
			// below skips it.
			string[] oldUpdateArray = oldUpdate.Split('\n');
			for (int i = 0; i < oldUpdateArray.Length; i++)
			{
				// An updated bundle is already in the list (from the documents folder): loaded once.
				if (oldUpdateArray[i] != string.Empty && !loadResource.Contains(LOCAL_RES_PATH + oldUpdateArray[i]))
				{
					loadResource.Add(LOCAL_RES_PATH + oldUpdateArray[i]);
					GLogger.Log("LocalResourceManager LoadBundleCfgFinish path:" + LOCAL_RES_PATH + oldUpdateArray[i]);
				}
			}
		}
		loadResource.AddRange(InitBattleDemoData());

		// The second batch replaces the config callbacks, so loadBundleCfgOneFinish is not called
		// for these files. DownLoadMananger removes entries from loadResource itself as it works
		// through them.
		DownLoadMananger.GetInstance().InitParam();
		DownLoadMananger.GetInstance().downFinish = LoadFinish;
		DownLoadMananger.GetInstance().downLoadOneFinish = DownLoadOneFinish;
		DownLoadMananger.GetInstance().downLoadProgress = downloadProgress;
		DownLoadMananger.GetInstance().StartDownLoad(loadResource);
	}

    private List<String> InitBattleDemoData()
    {
        List<String> resLists = new List<String>();

        resLists.Add(GameUtils.getPersistentPath() + "BattleDemo/" + BATTLE_MONST_DATA);
        resLists.Add(GameUtils.getPersistentPath() + "BattleDemo/" + BATTLE_DATA);
        resLists.Add(GameUtils.getPersistentPath() + "BattleDemo/" + BATTLE_PLAYER_DATA);

        return resLists;
    }

    static bool isFinish = false;

    void LoadFinish()
    {
        isFinish = true;
        SQLiteDataManager.GetInstance().finishCallback = this.updateFinish;
        LoginLoadingView.GetInstance().SetLoadText("正在解压配置，请稍等....");
        SQLiteDataInit.GetInstance().InitSQLiteData();
    }

    private void DownLoadOneFinish(string fileName, WWW wwwData)
    {
        GLogger.Log("LocalResourceManager DownLoadOneFinish fileName:" + fileName);
        // The checks run in order and the first substring match wins. The assembly file returns
        // early and is never passed to BundleManager.
        if (fileName.IndexOf(Dll_VERSION_FLIE) >= 0)
        {
            LoadAssembly(wwwData);
            return;
        }
        else if (fileName.IndexOf(SQLiteDataInit.DBEncodeFileName) >= 0)
        {
            dbBytes = wwwData.bytes;
        }
        else if (fileName.IndexOf(SQLiteDataInit.DBCompressFileName) >= 0)
        {
            dbCompressBytes = wwwData.bytes;
        }
        else if (fileName.IndexOf(AB_VERSION_FLIE) >= 0)
        {
            prefabAb = wwwData.assetBundle;
        }
        else if (fileName.IndexOf(PROTO_BUFF) >= 0)
        {
            Pomelo.DotNetClient.Protocol.protoBuffJson = (SimpleJson.JsonObject)SimpleJson.SimpleJson.DeserializeObject(wwwData.text);
        }
        else if (fileName.IndexOf(BATTLE_DATA) >= 0)
        {
            GLogger.Log(wwwData.text);
            BattleDemoManager.battleData = wwwData.text;
        }
        else if (fileName.IndexOf(BATTLE_MONST_DATA) >= 0)
        {
            BattleDemoManager.battleMonstData = wwwData.text;
        }
        else if (fileName.IndexOf(BATTLE_PLAYER_DATA) >= 0)
        {
            GLogger.Log(wwwData.text);
            BattleDemoManager.battlePlayerData = wwwData.text;
        }


        // Any file whose name appears inside a bundle URL is given to BundleManager once per
        // matching URL, including files already handled above.
        for (int i = 0; i < bundleList.Count; i++)
        {
            if (bundleList[i].IndexOf(fileName) >= 0)
            {
                BundleManager.GetInstance().SetBoundle(fileName, wwwData);
            }
        }
    }

    private List<string> bundleList;

    private String GetOldUpdateList()
    {
        String resPath = LOCAL_RES_PATH.Replace("file://", string.Empty) + UPDATE_RES_LIST;
        GLogger.Log("LocalResourceManager GetOldUpdateList path:" + resPath);
        CreateDic(resPath);
        return GetFileContent(resPath);
    }

    private void CreateDic(String filePath)
    {
        int pos = filePath.LastIndexOf('/');

        String dic = filePath.Substring(0, pos + 1);

        if (Directory.Exists(dic) == false)
        {
            Directory.CreateDirectory(dic);
        }

    }

    static Assembly assembly;

    /// <summary>
    /// Looks the type up first in the downloaded assembly, then in the assembly holding
    /// ResourceUpdate. The component is added only if the object has none of that type yet; an
    /// unknown name or a null object adds nothing.
    /// </summary>
    public void AddComponentToResource(string className, GameObject gb)
    {
        Type type = null;
        if (assembly != null)
        {
            type = assembly.GetType(className);
            
        }
        if (type == null)
        {
            Assembly defaultAssembly = Assembly.GetAssembly(typeof(ResourceUpdate));
            type = defaultAssembly.GetType(className);
        }

        if (gb != null && type != null && gb.GetComponent(type) == null)
        {
            gb.AddComponent(type);
        }
    }

    private void LoadAssembly(WWW assemblyBytes)
    {
        if (assemblyBytes == null)
        {
            return;
        }

        AssetBundle ab = assemblyBytes.assetBundle;

        // The asset inside the bundle has the bundle file's name without its extension, so
        // "lxxc_dll.unity3d" gives "lxxc_dll".
        String assetName = Dll_VERSION_FLIE.Substring(0, Dll_VERSION_FLIE.LastIndexOf('.'));

        TextAsset ta = ab.Load(assetName, typeof(TextAsset)) as TextAsset;

        assembly = Assembly.Load(ta.bytes);

        GLogger.Log("assemblyBytes.Dispose ()");

        assemblyBytes.Dispose();
    }


    AssetBundle prefabAb;

    /// <summary>
    /// Returns the downloaded prefab bundle only when it holds the named asset. Otherwise it
    /// returns null, including before that bundle has arrived.
    /// </summary>
    public AssetBundle HasInNewPrefab(string assetName)
    {
        if (prefabAb == null)
        {
            return null;
        }

        if (prefabAb.Contains(assetName))
        {
            return prefabAb;
        }

        return null;
    }

    private String GetFileContent(String path)
    {
        if (File.Exists(path) == false)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        // Reads line by line, so any line ending becomes "\n".
        StreamReader sr = new StreamReader(path, Encoding.Default);
        String line;
        while ((line = sr.ReadLine()) != null)
        {
            sb.Append(line + "\n");
        }

        sr.Close();

        return sb.ToString();
    }
}
