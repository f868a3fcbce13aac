/*
 * Loads asset bundles by URL and passes each bundle's main asset to every callback waiting on that
 * URL. LoadHttpRes records the callback and name through PushToList and starts a download only
 * when none is pending for that key, so concurrent requests share one download. DownLoad then
 * fires the callbacks and clears the key from both dictionaries. The object survives scene loads
 * and is reached through GetInstance once Awake has run.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class ResLoadMananger : MonoBehaviour {

	private static ResLoadMananger instance;
	private Dictionary<string, List<HttpLoadFinish>> LoadList = new Dictionary<string, List<HttpLoadFinish>>();    //assetName,

	private Dictionary<string, List<string>> LoadPrefab = new Dictionary<string, List<string>>();                  //assetName,prefab name

	public delegate void HttpLoadFinish(object obj);

	void Awake(){
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}

	public static ResLoadMananger GetInstance()
	{
		return instance;
	}

	public void LoadHttpRes(string resBoundleName, HttpLoadFinish finsh){
		
		// An empty name gets an immediate null result instead of a download.
		if(resBoundleName==string.Empty && finsh!=null){
                finsh.Invoke(null);
			return;
		}
		if (resBoundleName == string.Empty) {
			return;		
		}	

        // The URL is the key and is also stored as the prefab name.
        string assetName = resBoundleName;
        bool hasDownLoad = PushToList(assetName, resBoundleName, finsh);
    	GLogger.Log(LoadList[assetName].Count + "====***----***=" + LoadPrefab[assetName].Count);
		if (!hasDownLoad) {
            StartCoroutine(DownLoad(assetName));
		}
	}

    /// <summary>
    /// Returns true when a download for the key is already under way, meaning the key exists and
    /// callbacks are waiting on it. The same delegate or name is not added twice.
    /// </summary>
    private bool PushToList(string assetName, string prefabName, HttpLoadFinish finsh)
    { 
        bool hasDownLoad = true;
		if (!LoadList.ContainsKey(assetName)) {
            LoadList.Add(assetName, new List<HttpLoadFinish>());
			hasDownLoad = false;
		}

		List<HttpLoadFinish> downLoadList;
        LoadList.TryGetValue(assetName, out downLoadList);
		if (downLoadList.Count <= 0)
        {
            hasDownLoad = false;
		}

        bool needAdd = false;

        for (int n = 0; n < downLoadList.Count; n++)
        {
            if (downLoadList[n] == finsh)
            {
                needAdd = true;
            }
        }

        if (!needAdd)
        {
            downLoadList.Add(finsh);
        }
		

        if (!LoadPrefab.ContainsKey(assetName))
        {
            LoadPrefab.Add(assetName, new List<string>());
        }

        List<string> pkgList;
        LoadPrefab.TryGetValue(assetName, out pkgList);
        needAdd = false;
        for (int n = 0; n < pkgList.Count; n++)
        {
            if (pkgList[n] == prefabName)
            {
                needAdd = true;
            }
        }
        if(!needAdd)
        {
            pkgList.Add(prefabName);
        }

        return hasDownLoad;
    }

	IEnumerator DownLoad(string assetName){
		string url = assetName;
        GLogger.Log(url);

		WWW www = new WWW (url);
		yield return www;
		if (www.isDone) {
            List<HttpLoadFinish> finshList;
            LoadList.TryGetValue(assetName, out finshList);
            // Stops without calling anyone when no callback or name is waiting for this URL.
            if (finshList == null || finshList.Count <= 0)
            {
                www.Dispose();
                yield break;
            }

            List<string> prefabList;
            LoadPrefab.TryGetValue(assetName, out prefabList);
            if (prefabList == null || prefabList.Count <= 0)
            {
                www.Dispose();
                yield break;
            }

			AssetBundle ab = www.assetBundle;
            // A missing bundle, or one without a main asset, drops every waiting request for the
            // URL, and no callback is called.
            if (ab == null || ab != null && ab.mainAsset == null)
            {
                GLogger.Log("assetbundle asset is null or mainAsset is null");
                if (ab != null)
                {
                    ab.Unload(false);
                }
                LoadList.Remove(assetName);
                LoadPrefab.Remove(assetName);
                www.Dispose();
			    yield break;
            }

            // Reversing and then walking from the end visits entries in the order they were added:
            // callbacks A, B become B, A, and index 1 then index 0 gives A then B.
            prefabList.Reverse();
            finshList.Reverse();

            for (int j = prefabList.Count - 1; j >= 0; j--)
            {
                string prefabName = prefabList[j];
                UnityEngine.Object mainObj = ab.mainAsset;

                GLogger.Log(prefabName + " assetbundle mainAsset name is " + mainObj.name);

                // Matches when the stored name, here the URL, contains the main asset's name, such
                // as a URL ending in "CD_B_5.assetbundle" for an asset named "CD_B_5".
                if (prefabName.IndexOf(mainObj.name) >= 0)
                {
                    for (int i = finshList.Count - 1; i >= 0; i--) 
                    {
                        if (finshList[i] != null)
                        {
                            finshList[i](mainObj);
                        }
                        // Each callback is removed after it runs, so later names for the same URL
                        // find none left.
                        finshList.RemoveAt(i);
                        if (finshList.Count == 0)
                        {
                            LoadList.Remove(assetName);
                        }
                    }
                    
                    prefabList.RemoveAt(j);
                    if (prefabList.Count == 0)
                    {
                        LoadPrefab.Remove(assetName);
                    }
                }
                else
                {
                    GLogger.Log("not find assetbundle in prefab:" + prefabName);
                }
            }

		    // Unload(false) frees the bundle but keeps objects already loaded from it, so the main
		    // asset passed to the callbacks stays usable.
		    ab.Unload (false);
            GLogger.Log(LoadList.Count + "====***=" + LoadPrefab.Count);
		}

		www.Dispose ();

	}
	
	
	
	/// <summary>
	/// Splits on '|' and returns the two parts: "a|b" gives ["a", "b"], while "a" or "a|b|c" gives
	/// null.
	/// </summary>
	string[] CheckAndGetFileName(string filePath)
	{
		string[] fileNameArr = new string[2];
		
		string[] filePathArr = filePath.Split (new char[]{'|'});
		if (filePathArr == null || filePathArr.Length != 2) 
		{
			return null;		
		}
		fileNameArr [0] = filePathArr [0];
		fileNameArr [1] = filePathArr [1];
		return fileNameArr;
		
	}
}
