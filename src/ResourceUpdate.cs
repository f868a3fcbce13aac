using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 资源更新: fetches the server's version file and resource list from GlobalConfig.ResUrl and
/// downloads the listed files into the documents folder (through DownLoadMananger).
/// Server list (UPDATE_RES_LIST under ResUrl): one file per line, "name,size" with size in bytes
/// (",size" may be left out); a name is a file under ResUrl and is saved under the same name in
/// the documents folder.
/// Documents folder: LOCAL_VERSION holds the version of the content there; UPDATE_RES_LIST holds
/// the names (one per line, no size) of the files there that replace the packaged ones
/// (LocalResourceManager loads each of them, SQLiteDataInit rewrites the database names).
/// </summary>
public class ResourceUpdate
{
    /// <summary>
    /// 版本文件
    /// </summary>
    public static readonly string LOCAL_VERSION = "version.txt";

    /// <summary>
    /// 更新资源列表
    /// </summary>
    public static readonly string UPDATE_RES_LIST = "updateResList.txt";

    /// <summary>
    /// Size of the listed files in MB (shown by LoginDownloadView; 0 skips its confirm).
    /// </summary>
    public static float updateTotalSize;

    public DownLoadMananger.DownFinish parseFinishCallBack;
    public DownLoadMananger.DownFinish updateFinish;
    public DownLoadMananger.DownLoadResProgress downloadProgress;

    private static ResourceUpdate instance;

    // Server version and list fetched by DownloadServerVersionTxt, until DownLoadRes applies them.
    private string serverVersion;
    private List<string> serverResList = new List<string>();

    // Names read from the documents' UPDATE_RES_LIST.
    private List<string> localResList;

    public static ResourceUpdate GetInstance()
    {
        if (instance == null)
        {
            instance = new ResourceUpdate();
        }
        return instance;
    }

    /// <summary>
    /// The version in the documents folder; the client's own version while nothing is there.
    /// </summary>
    public string GetLocalVersion()
    {
        string path = GameUtils.getPersistentPath() + LOCAL_VERSION;
        if (!File.Exists(path))
        {
            return GlobalConfig.version;
        }
        return File.ReadAllText(path, Encoding.UTF8).Trim();
    }

    /// <summary>
    /// Whether the documents folder holds a newer copy of this resource.
    /// </summary>
    public bool isHasNewRes(string resName)
    {
        if (localResList == null)
        {
            localResList = ReadLocalResList();
        }
        return localResList.Contains(resName);
    }

    private List<string> ReadLocalResList()
    {
        string path = GameUtils.getPersistentPath() + UPDATE_RES_LIST;
        if (!File.Exists(path))
        {
            return new List<string>();
        }
        return ParseResList(File.ReadAllText(path, Encoding.UTF8), null);
    }

    /// <summary>
    /// True once a server version was fetched and not yet applied (its list may be empty: the
    /// download then only records the new version).
    /// </summary>
    public bool isNeedDownloadRes()
    {
        return serverVersion != null;
    }

    /// <summary>
    /// 下载服务器版本文件和资源列表, then parseFinishCallBack.
    /// </summary>
    public void DownloadServerVersionTxt()
    {
        Download(GlobalConfig.ResUrl, new List<string> { LOCAL_VERSION, UPDATE_RES_LIST }, delegate(string fileName, WWW w)
        {
            if (fileName == LOCAL_VERSION)
            {
                serverVersion = w.text.Trim();
            }
            else if (fileName == UPDATE_RES_LIST)
            {
                long totalBytes = 0;
                serverResList = ParseResList(w.text, delegate(long size) { totalBytes += size; });
                // Rounded up to 0.01 MB, so any size above zero shows and asks.
                updateTotalSize = (float)(Math.Ceiling(totalBytes * 100 / (1024.0 * 1024.0)) / 100);
            }
        }, delegate()
        {
            GLogger.Log("ResourceUpdate server version " + serverVersion + ", files " + serverResList.Count);
            if (parseFinishCallBack != null)
            {
                parseFinishCallBack();
            }
        }, null);
    }

    /// <summary>
    /// 下载资源: each listed file into the documents folder, then the new version, then updateFinish.
    /// </summary>
    public void DownLoadRes()
    {
        Download(GlobalConfig.ResUrl, serverResList, SaveFile, delegate()
        {
            SaveLocalRes(serverResList, serverVersion);
            serverVersion = null;
            serverResList = new List<string>();
            if (updateFinish != null)
            {
                updateFinish();
            }
        }, downloadProgress);
    }

    /// <summary>
    /// Fetches baseUrl + "/" + each name through DownLoadMananger: each file goes to oneFinish, then finish runs.
    /// </summary>
    public static void Download(string baseUrl, List<string> names, DownLoadMananger.DownLoadOneFinish oneFinish, DownLoadMananger.DownFinish finish, DownLoadMananger.DownLoadResProgress progress)
    {
        List<string> urls = new List<string>();
        for (int i = 0; i < names.Count; i++)
        {
            urls.Add(baseUrl + "/" + names[i]);
        }
        DownLoadMananger.GetInstance().InitParam();
        DownLoadMananger.GetInstance().downLoadProgress = progress;
        DownLoadMananger.GetInstance().downLoadOneFinish = oneFinish;
        DownLoadMananger.GetInstance().downFinish = finish;
        DownLoadMananger.GetInstance().StartDownLoad(urls);
    }

    /// <summary>
    /// Writes a fetched file into the documents folder under its name.
    /// </summary>
    public static void SaveFile(string fileName, WWW w)
    {
        File.WriteAllBytes(GameUtils.getPersistentPath() + fileName, w.bytes);
    }

    /// <summary>
    /// Adds the names to the documents' UPDATE_RES_LIST and writes the version file.
    /// </summary>
    public void SaveLocalRes(List<string> names, string version)
    {
        // Read again: SQLiteDataInit rewrites the list too.
        localResList = ReadLocalResList();
        for (int i = 0; i < names.Count; i++)
        {
            if (!localResList.Contains(names[i]))
            {
                localResList.Add(names[i]);
            }
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < localResList.Count; i++)
        {
            sb.Append(localResList[i] + "\n");
        }
        File.WriteAllText(GameUtils.getPersistentPath() + UPDATE_RES_LIST, sb.ToString(), new UTF8Encoding(false));
        File.WriteAllText(GameUtils.getPersistentPath() + LOCAL_VERSION, version, new UTF8Encoding(false));
    }

    /// <summary>
    /// Names of a resource list ("name" or "name,size" a line); addSize gets each size.
    /// </summary>
    public static List<string> ParseResList(string content, Action<long> addSize)
    {
        List<string> names = new List<string>();
        string[] lines = content.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            string[] values = lines[i].Trim().Split(',');
            if (values[0].Trim().Length == 0)
            {
                continue;
            }
            names.Add(values[0].Trim());
            if (values.Length > 1 && addSize != null)
            {
                addSize(long.Parse(values[1].Trim()));
            }
        }
        return names;
    }
}
