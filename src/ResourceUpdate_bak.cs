/*
 * Downloads updates from a fixed server at startup and attaches types from a downloaded assembly
 * to game objects. Start runs a chain of coroutines: the version list fills localResVersion, the
 * mapping file fills dll2Res, and then the TestLib bundle is loaded and its TextAsset bytes become
 * assembly. Only after that does DownLoadRes fetch each listed file in turn, save it under
 * LOCAL_RES_PATH and finally write the local version file. AddComponentToRes relies on dll2Res and
 * assembly having been filled by this chain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Reflection;

public class ResourceUpdate_bak : MonoBehaviour
{
	/// <summary>
	/// 单例模式
	/// </summary>
	private static ResourceUpdate_bak instance;

	/// <summary>
	/// 服务器版本标志文件
	/// </summary>
	public static readonly string VERSION_FILE = "version.txt";

	/// <summary>
	/// 可更新的dll的名称
	/// </summary>
	public static readonly string Dll_VERSION_FLIE = "TestLib.unity3d";

	/// <summary>
	/// 依赖更新的dll的可能是资源的名称
	/// </summary>
	public static readonly string Dll_TO_RES_VERSION_FLIE = "dynamicRes.txt";

	/// <summary>
	/// 本地文件的URL Path 用于加载服务器上的资源
	/// </summary>
	public static readonly string LOCAL_RES_URL ="file://"+GetIphoneDocuments();

	/// <summary>
	///服务器上的资源列表名称
	/// </summary>
	public static readonly string SERVER_RES_URL ="http://203.0.113.39:8080/Res/iphone/";

	/// <summary>
	/// 本地资源的存储名称
	/// </summary>
	public static readonly string LOCAL_RES_PATH = GetIphoneDocuments();

	/// <summary>
	/// Queue of file names still to download. DownLoadRes removes the first entry on each step, so
	/// the list is empty once every file has been fetched.
	/// </summary>
	private List<string> localResVersion;

	/// <summary>
	/// Maps a resource name to an underscore-separated list of node-name and type-name pairs, read
	/// from the dynamicRes.txt file.
	/// </summary>
	private Dictionary<string, string> dll2Res;

	private Assembly assembly;

	public delegate void HandleFinishDownload(WWW www);

	void Awake()
	{
		instance = this;

	}

	/// <summary>
	/// 获得实例
	/// </summary>
	/// <returns>The instance.</returns>
	public static ResourceUpdate_bak GetInstance()
	{
		return instance;
	}


	void Start()
	{
		GLogger.Log(Application.dataPath + "==========" + LOCAL_RES_URL);
		DownloadServerVersionTxt();
	}
	
	/// <summary>
	/// Both LOCAL_RES_PATH and LOCAL_RES_URL are built from this value during static
	/// initialisation. The trailing slash lets file names be appended directly.
	/// </summary>
	public static string GetIphoneDocuments()
	{
		string iosPath = null;
		iosPath = Application.persistentDataPath+"/Raw/";
		DebugPanel.debug(iosPath+"=====GetIphoneDocuments=======");
		
		return iosPath;
	}

	/// <summary>
	/// 下载服务器版本文件
	/// </summary>
	private void DownloadServerVersionTxt()
	{
		// The containers are created fresh on each run. Every later step is nested inside the
		// previous download's callback, so each file is parsed before the next request starts and
		// the assembly exists before any resource is fetched.
		localResVersion = new List<string>();
		dll2Res = new Dictionary<string, string>();
		StartCoroutine(DownLoad(SERVER_RES_URL + VERSION_FILE, version => //开始下载服务器上的版本文件
		{
			ParseVersionFile(version.text, localResVersion); //下载完成后回调
            DebugPanel.debug("down=====VERSION_FILE=======" + version.text);
			StartCoroutine(DownLoad(SERVER_RES_URL + Dll_TO_RES_VERSION_FLIE, dllVersion =>
			{
				DebugPanel.debug("down=====Dll_TO_RES_VERSION_FLIE=======" + dllVersion.text);
				ParseDllTxtVersionFile(dllVersion.text, dll2Res); //下载完成后回调
				
				StartCoroutine(DownLoad(SERVER_RES_URL + Dll_VERSION_FLIE, (dll) =>
				{
					AssetBundle bundle = dll.assetBundle;

					DebugPanel.debug("down=====Dll_VERSION_FLIE=======" + dll.assetBundle);
                    GLogger.Log("down=====Dll_VERSION_FLIE=======" + dll.assetBundle);

					// The asset name is the bundle file name without its extension, so
					// TestLib.unity3d gives TestLib.
					string className = Dll_VERSION_FLIE.Substring(0, Dll_VERSION_FLIE.LastIndexOf('.'));

                    GLogger.Log(className + "=====");
                    TextAsset asset = bundle.Load(className, typeof(TextAsset)) as TextAsset;//获得下载的dll
                    GLogger.Log("=====" + asset.bytes.Length);
					assembly = Assembly.Load(asset.bytes); //加载dll
                    GLogger.Log("===222==" + asset.bytes.Length);
					DownLoadRes();//加载本地资源
					
				}));
			}));
			
		}));
	}
	
	

	/// <summary>
	/// 动态添加脚本到资源上
	/// </summary>
	/// <param name="className">Class name.</param>
	/// <param name="gb">Gb.</param>
	public void AddComponentToResource(string className, GameObject gb)
	{
		// The first loaded assembly whose full name contains TestLib4 replaces the field. If none
		// matches, the field keeps its previous value, and a class name not found in it yields a
		// null type, so nothing is added.
		Assembly[] assemblys = System.AppDomain.CurrentDomain.GetAssemblies();
		for (int i = 0; i < assemblys.Length; i++)
		{
			if(assemblys[i].FullName.IndexOf("TestLib4") >= 0){
				assembly = assemblys[i];
				break;
			}
		}

		Type type = assembly.GetType(className);
	
         GLogger.Log(type+"***************额额额额额***************************************************"+className);
		if (gb != null && type != null)
		{
			gb.AddComponent(type);
		}
	}

	/// <summary>
	/// 动态添加脚本到资源上
	/// </summary>
	public void AddComponentToRes(string resName ,GameObject gb){
		if (!dll2Res.ContainsKey(resName))
		{
			DebugPanel.debug("==========");
			return ;
		}
		string tag = string.Empty;
		dll2Res.TryGetValue(resName, out tag);
		
		if (tag == null || tag == string.Empty)
		{
			return;
		}
		
		// For example, "Panel_LoginCtrl_Button_BtnCtrl" splits into four parts that form the pairs
		// (Panel, LoginCtrl) and (Button, BtnCtrl). An odd part count makes the whole entry be
		// ignored.
		string[] tags = tag.Split('_');
		
		if (tags == null || tags.Length <= 0 || tags.Length % 2 != 0)
		{
			return;
		}
		
		for (int i = 0; i < tags.Length; i+=2)
		{
			// A missing node or type skips only that pair, and the remaining pairs are still
			// processed.
			Transform tf = FindTransform(gb.transform, tags[i]);
			Type type = assembly.GetType(tags[i + 1]);
			if (tf != null && type != null)
			{
				tf.gameObject.AddComponent(type);
			}
		}
	}

	/// <summary>
	/// 下载服务器上的资源文件
	/// </summary>
	private void DownLoadRes()
	{
		// The recursion ends here once the queue is empty, and the local version file is then
		// written with a fixed value.
		if (localResVersion.Count == 0)
		{
			UpdateLocalVersion("5");
			return;
		}

		string file = localResVersion[0];
		localResVersion.RemoveAt(0);
		// The callback saves the file and then starts the next download, so files arrive one at a
		// time in list order.
		StartCoroutine(DownLoad(SERVER_RES_URL + file, (w) =>
		{
			DebugPanel.debug(file + "=====DownLoadRes=======");
			ReplaceLocalRes(file, w.bytes);
			DownLoadRes();
		}));
	}

	private IEnumerator LoadModelFromLocal(string filePath, HandleFinishDownload downloaded)
	{
		string url = filePath;

		GLogger.Log(url);

		WWW www = WWW.LoadFromCacheOrDownload(url, 4);

		yield return www;
		
		if (www.isDone &&  downloaded != null)
		{
			downloaded.Invoke(www);
		}
		
		www.Dispose();
	}

	/// <summary>
	/// 替换本地的资源文件
	/// </summary>
	/// <param name="fileName"></param>
	/// <param name="data"></param>
	private void ReplaceLocalRes(string fileName, byte[] data)
	{
		// FileMode.Create truncates an existing file. The folder is created only when the file is
		// new, so writing always starts from an empty file.
		string urlPath = LOCAL_RES_PATH + fileName;
		FileStream fs = null;
		if (File.Exists(urlPath))
		{
			fs = new FileStream(urlPath, FileMode.Create);
		}
		else
		{
			if (!Directory.Exists(LOCAL_RES_PATH))
			{
				Directory.CreateDirectory(LOCAL_RES_PATH);
			}
			fs = File.Create(urlPath);
		}
		fs.Write(data, 0, data.Length);
		fs.Flush();
		fs.Close();
		
		
		DebugPanel.debug(" =========ReplaceLocalRes========");
		// After the last queued file is saved, the local LoginView bundle is loaded through the
		// cache and the LoginView prefab is added under this object's parent.
		if (localResVersion.Count == 0)
		StartCoroutine(LoadModelFromLocal(LOCAL_RES_URL + "LoginView.unity3d", (param) =>
		{
			DebugPanel.debug(param + " ====" + param.assetBundle.LoadAll().Length);
			UnityEngine.Object[] arr = param.assetBundle.LoadAll();
		    GameObject cubeModel = 	ResManager.LoadRes("Prefab/LoginView") as GameObject;
			GameObject cube = NGUITools.AddChild(transform.parent.gameObject, cubeModel);
		}));

	}

	/// <summary>
	/// 把服务器上的dll和资源的对应关系文件解析
	/// </summary>
	/// <param name="content"></param>
	/// <param name="dict"></param>
	private void ParseDllTxtVersionFile(string content, Dictionary<string, string> dict)
	{
		if (content == null || content.Length == 0)
		{
			return;
		}

		// Each line is split on '#', and only lines with exactly one '#' are added, with the text
		// before it as the key. Dictionary.Add throws on a repeated key, which stops the parse at
		// that line.
		string[] arr = content.Split('\n');

		foreach (string line in arr)
		{
			string[] values = line.Split('#');
			
			if (values != null && values.Length == 2)
			{
				dict.Add(values[0], values[1]);
			}
		}
	}
	
	/// <summary>
	/// 解析版本号文件的内容
	/// </summary>
	/// <param name="content"></param>
	/// <param name="dict"></param>
	private void ParseVersionFile(string content, List<string> dict)
	{
		if (content == null || content.Length == 0)
		{
			return;
		}
		
		// Every non-empty line becomes one queued file name, kept in the file's order.
		string[] arr = content.Split('\n');
		
		foreach (string line in arr)
		{
			if (line != null && line.Length > 0)
			{
                dict.Add(line);
			}
		}
		
		
	}

	/// <summary>
	/// 下载服务器上的资源信息
	/// </summary>
	/// <param name="url"></param>
	/// <param name="finishFun"></param>
	/// <returns></returns>
	private IEnumerator DownLoad(string url, HandleFinishDownload finishFun)
	{
		GLogger.Log(url);

		// The callback runs once the request finishes, whether or not it succeeded. The WWW is
		// disposed after the callback returns, so callers must copy what they need inside the
		// callback.
		WWW www = new WWW(url);

		yield return www;
		
		if (finishFun != null)
		{
			finishFun.Invoke(www);
		}
		
		www.Dispose();
	}

	/// <summary>
	/// 把下载的文件与本地的文件的版本号信息写到本地文件
	/// </summary>
	private void UpdateLocalVersion(string version)
	{
		// Overwrites the version file with the UTF-8 bytes of the given string.
		FileStream fs = new FileStream(LOCAL_RES_PATH + VERSION_FILE, FileMode.Create);
		byte[] data = System.Text.Encoding.UTF8.GetBytes(version.ToString());
		fs.Write(data, 0, data.Length);
		fs.Flush();
		fs.Close();
	}

	/// <summary>
	/// 获得本地的文件
	/// </summary>
	/// <returns></returns>
	private string GetLocalVersion()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();

		// Reads the version file in 128-byte chunks and joins the decoded text.
		using (FileStream fs = File.OpenRead(LOCAL_RES_PATH + VERSION_FILE))
		{
			byte[] buffer = new byte[128];

			System.Text.UTF8Encoding temp = new System.Text.UTF8Encoding(true);

			int read;
			while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
			{
				sb.Append(temp.GetString(buffer, 0, read));
			}
		}
		
		return sb.ToString();
	}
	
	/// <summary>
	/// 查找相应的节点
	/// </summary>
	/// <returns></returns>
	/// <param name="parent"></param>
	/// <param name="childName"></param>
	public Transform FindTransform(Transform parent, string childName)
	{
		// Unlike the BaseView search, names here must match exactly in case and spacing, with only
		// "(Clone)" removed. The order is again the node itself, then direct children, then
		// subtrees.
		if (parent.name.Replace("(Clone)", string.Empty) == childName)
		{
			return parent;
		}

		int count = parent.childCount;
		
		if (count <= 0)
		{
			return null;
		}
		
		for (int i = 0; i < count; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name.Replace("(Clone)", string.Empty) == childName)
			{
				return child;
			}
		}
		
		for (int i = 0; i < count; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.childCount > 0)
			{
				Transform found = FindTransform(child, childName);
				if (found != null)
				{
					return found;
				}
			}
		}
		
		return null;
	}
}
