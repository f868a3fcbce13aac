/*
 * Loads prefabs from bundle files in the documents folder and reads each bundle file once for all
 * the requests waiting on it. A request path of three underscore-separated parts names the bundle
 * and the prefab. LoadHttpRes queues the callback and the prefab name in two parallel lists per
 * bundle and starts DownLoad only for the first request. When the file is read, each callback
 * whose prefab exists gets its own instance, the rest get null, and the bundle is unloaded.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 资源加载管理器
/// </summary>
public class HttpResMananger : MonoBehaviour
{
    public delegate void HttpLoadFinish(GameObject obj);

    static HttpResMananger instance;

    Dictionary<string, List<HttpLoadFinish>> LoadList = new Dictionary<string, List<HttpLoadFinish>>();

    Dictionary<string, List<string>> LoadPrefab = new Dictionary<string, List<string>>();


    public static HttpResMananger GetInstance()
    {
        return instance; 
    }


    /// <summary>
    /// 加载资源, 同时只会下载同一个路径的一次
    /// </summary>
    /// <param name="path"></param>
    /// <param name="finsh"></param>
    public void LoadHttpRes(string path,HttpLoadFinish finsh)
    {

        
	    // Example: "activity_Sprite_Sprite" gives bundle "Sprite.unity3d" and prefab "Sprite"; a
	    // path that is not in this form calls back with null at once.
	    string[] assetPrefab = CheckAndGetFileName(path);
	    if(assetPrefab == null)
	    {
		    if(finsh != null)
		    {
			    finsh(null);
		    }
		    return;
	    }
	    
        string assetName =  assetPrefab[0] + ".unity3d";
        string prefabName = assetPrefab[1];
        //查看是否已经开始下载 
	    
        bool isHadDown = PushToList(assetName,prefabName, finsh);
        // A download already in progress for this bundle will also serve this callback.
        if(!isHadDown)
	    {
             //开启下载任务
            StartCoroutine(DownLoad(assetName));
        
        }
    }

	/// <summary>
	/// 回调列表
	/// </summary>
	/// <param name="assetName"></param>
	/// <param name="finsh"></param>
    private bool PushToList(string assetName, string prefabName, HttpLoadFinish finsh)
    {
        // Returns false when the bundle has no callbacks queued, meaning no download is running;
        // true means an earlier request already started one.
        bool isHasContain = true;
        if (!LoadList.ContainsKey(assetName))
        {
            LoadList.Add(assetName, new List<HttpLoadFinish>());
            isHasContain = false;
        }
        List<HttpLoadFinish> list;
        LoadList.TryGetValue(assetName, out list);

        if (list.Count <= 0)
        {
            isHasContain = false;
        }
        bool isFind = false;
        for (int i = 0; i < list.Count; i++)
        {
            // A pair of the same callback and prefab at the same index is skipped, so the callback
            // list and the prefab list stay aligned index by index.
            if (list[i] == finsh && LoadPrefab[assetName][i] == prefabName)
            {
                isFind = true;
            }
        }
        if (!isFind)
        {
            list.Add(finsh);
        }

        
	    if (!LoadPrefab.ContainsKey(assetName))
	    {
		    LoadPrefab.Add(assetName, new List<string>());
	    }
	    List<string> listPrefab;
	    LoadPrefab.TryGetValue(assetName, out listPrefab);
	    
	    isFind = false;
	    for (int i = 0; i < listPrefab.Count; i++)
	    {
		    if (listPrefab[i] == prefabName && list[i] == finsh)
		    {
			    isFind = true;
		    }
	    }
	    if (!isFind)
	    {
		    listPrefab.Add(prefabName);
	    }

        return isHasContain;
    }

    //开启下载
    IEnumerator DownLoad(string assetName)
    {
        string url = "file://" + GameUtils.GetDocumentsPath() + "/" + assetName;

        GLogger.Log(url);
        WWW www = new WWW(url);
        yield return www;


        if (www.isDone)
        {
            List<HttpLoadFinish> list;
            LoadList.TryGetValue(assetName, out list);

            if (list == null || list.Count <= 0)
            {
                yield return null;
            }
	        
	        
	        List<string> prefabList;
	        LoadPrefab.TryGetValue(assetName, out prefabList);

	        if ( prefabList == null || prefabList.Count <= 0)
	        {
		        yield return null;
	        }
	        
	        // The two lists are parallel, a prefab name for each callback. Reversing both and then
	        // walking backwards keeps the request order, earliest first.
	        prefabList.Reverse();
	        list.Reverse();
	        for ( int j = prefabList.Count - 1 ; j >= 0 ; j -- )
	        {
		        string prefabName = prefabList[j];
		        
		        if (www.assetBundle != null && www.assetBundle.Contains(prefabName))
		        {
			        UnityEngine.Object obj = www.assetBundle.Load(prefabName);
			        // The callback gets its own instance of the prefab it asked for and is then removed.
			        GameObject gb = Instantiate(obj) as GameObject;
			        list[j](gb);
			        list.RemoveAt(j);
		        }
		        else
		        {
			        // The callback for a missing prefab stays in the list and receives null in the
			        // loop below.
			        GLogger.Log("is not find assetbundle asset:" + prefabName);
		        }
		        prefabList.RemoveAt(j);
	        }
	        // Callbacks still queued get null so the bundle can be requested again.
	        for (int i = list.Count - 1; i >= 0; i--)
	        {
		        HttpLoadFinish pending = list[i];
		        list.RemoveAt(i);
		        if (pending != null)
		        {
			        pending(null);
		        }
	        }
	        if (www.assetBundle != null)
	        {
		        // Unload(false) keeps the instances already handed to callbacks.
		        www.assetBundle.Unload(false);
	        }
        }




        www.Dispose();
    }

    /// <summary>
    /// 检查文件类型及好
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns> 这两个数值从外面传入 服务端对应的*** 0 标识文件的前缀  1标识返回的资源<返回文件类型为玉Case内定义的asset对应起来  资源名称 </returns>
    string [] CheckAndGetFileName(string filePath)
    {
	    string[] result = new string[2];
        // The path must split into exactly three parts; the first part is ignored.
        string[] arrayData = filePath.Split('_');

        if ( arrayData == null || arrayData.Length != 3  )
        {
            return null;
        }
	    result[0] = arrayData[1];
	    result[1] = arrayData[2];
        return result;
    }
}

public class HttpResURL
{
	/// <summary>
	/// Request path in the form that CheckAndGetFileName expects: bundle "Sprite", prefab "Sprite".
	/// </summary>
	public const string ACTIVITY_ACTIVITYRES_PVPVIEW = "activity_Sprite_Sprite";
}
