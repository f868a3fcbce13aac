/*
 * Downloads a list of URLs one at a time with Unity's WWW, reports overall progress each frame,
 * and hands each finished response to a per-file callback. StartDownLoad keeps the caller's list,
 * and DownLoadFile always takes element 0 and removes it only after that file's callback has run,
 * so the list empties as work proceeds; once it is empty, downFinish fires. Callers reach the
 * single instance through GetInstance, which is set in Awake. They should call InitParam before
 * assigning new callbacks so that handlers from an earlier batch are dropped. A failed file shows
 * a retry-or-quit alert, and the queue waits on that choice.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DownLoadMananger : MonoBehaviour
{
    public delegate void HandleFinishDownload(WWW www);

    private List<string> localResVersion;
    private static DownLoadMananger instance;
    private WWW currentWWW;
    public DownFinish downFinish;

    public DownLoadResProgress downLoadProgress;
    public DownLoadOneFinish downLoadOneFinish;
    private int currentDownNum;
    private float totalNum;
    private float totalProgress;
    public delegate void DownFinish();
    public delegate void DownLoadResProgress(float progress);
    public delegate void DownLoadOneFinish(string fileName, WWW wwwData);

    public static DownLoadMananger GetInstance()
    {
        return instance;
    }

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        if (currentWWW != null)
        {
            // Blends finished files with the current file's fraction: with 4 files, 1 done and the
            // current one at 0.5, progress is (1 + 0.5) / 4 = 0.375. Nothing is reported between
            // files, while currentWWW is null.
            totalProgress = (currentDownNum + currentWWW.progress) / totalNum;
            if (downLoadProgress != null)
            {
                downLoadProgress(totalProgress);
            }
        }
    }

    public void InitParam()
    {
        downFinish = null;
        downLoadProgress = null;
        downLoadOneFinish = null;
        currentDownNum = 0;
        totalNum = 0;
        totalProgress = 0;
    }
    

    /// <summary>
    /// The list is stored by reference, not copied, so the caller's list shrinks as files finish.
    /// An empty or null list reports completion at once.
    /// </summary>
    public void StartDownLoad(List<string> resList)
    {
        if (resList == null || resList.Count <= 0)
        {
            FinishCallback();
            return;
        }

        localResVersion = resList;
        totalNum = localResVersion.Count;

        DownLoadFile();
    }

    private void FinishCallback()
    {
        if (downFinish != null)
        {
            downFinish();
        }
    }

    private void DownLoadFile()
    {
        if (localResVersion == null || localResVersion != null && localResVersion.Count <= 0)
        {
            FinishCallback();
            return;
        }

        string file = localResVersion[0];

        // A blank entry counts as done so that progress still reaches 1, and the next entry is
        // tried straight away.
        if (file == null || file.Trim().Length == 0)
        {
            localResVersion.RemoveAt(0);
            currentDownNum++;
            currentWWW = null;
            DownLoadFile();
            return;
        }
		GLogger.LogWarning("////////////__________"+ localResVersion[0]);
        StartCoroutine(DownLoad(file, delegate(WWW w)
        {
			GLogger.LogWarning(   "////////////__________" +  localResVersion[0]);
            if (downLoadOneFinish != null)
            {

                // Extracts the bare file name for the callback and drops any query string. For
                // "x/b.txt?v=3" the last '/' is at 1 and '?' is at 7, so the length becomes 7 - 1
                // - 1 = 5 and the name is "b.txt".
                int urlLength = file.Length - (file.LastIndexOf('/') + 1);
                int paramPos = file.IndexOf("?");
                if (paramPos >= 0)
                {
                    urlLength = paramPos - 1 - file.LastIndexOf('/');
                }


                downLoadOneFinish(file.Substring(file.LastIndexOf('/') + 1, urlLength), w);
            }
            // Removal and the counter bump happen after the callback, so localResVersion[0] is
            // still this file while the callback runs. The next download is then chained from
            // here, which keeps downloads strictly sequential.
            localResVersion.RemoveAt(0);
            currentDownNum++;

            currentWWW = null;
            DownLoadFile();
			return;
        }));
    }

    private IEnumerator DownLoad(string url, HandleFinishDownload finishFun)
    {
        WWW www = new WWW(url);
        GLogger.Log(url + "----------");
        currentWWW = www;
        yield return www;
        bool hasError = false;
        if (www.error != null)
        {
            hasError = true;
        }

        if (www.isDone)
        {
            if (www.bytesDownloaded > 0 && !hasError)
            {
                if (finishFun != null)
                {
					GLogger.LogWarning( url + "---------------------------////////////////////////");
                    finishFun(www);
                }
            }
            else
            {
                GLogger.Log(url + " ***load error **www.bytesDownloaded is *****" + www.bytesDownloaded + " error is" + www.error);
                currentWWW = null;
                www.Dispose();
                NetDataRequestTip.removeLoading();
                // After an empty or failed response, the user can retry the same URL with the same
                // callback or quit the application.
                AlertConfirmController.GetInstance().pushAlertMsg("下载资源失败，请重试！", delegate(bool isConfirm)
                {
                    if (isConfirm)
                    {
                        GLogger.LogWarning(url);
                        StartCoroutine(DownLoad(url, finishFun));
                    }
                    else
                    {
                        Application.Quit();
                    }
                });
            }
        }
        else
        {
            currentWWW = null;
        }
        www.Dispose();
        www = null;
        GC.Collect();
    }
}
