using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 从安装包解压资源: on the first run (no version file in the documents folder yet) copies the
/// files shipped in streaming assets into the documents folder. Streaming assets hold
/// ResourceUpdate.LOCAL_VERSION and ResourceUpdate.UPDATE_RES_LIST in the same format as on the
/// server ("name" or "name,size" a line).
/// </summary>
public class ResourceUpdateFromLocal
{
    public DownLoadMananger.DownFinish parseFinishCallBack;
    public DownLoadMananger.DownFinish updateFinish;

    private static ResourceUpdateFromLocal instance;

    private string localVersion;
    private List<string> localResList = new List<string>();

    public static ResourceUpdateFromLocal GetInstance()
    {
        if (instance == null)
        {
            instance = new ResourceUpdateFromLocal();
        }
        return instance;
    }

    public bool isNeedUnZipLocalRes()
    {
        return !File.Exists(GameUtils.getPersistentPath() + ResourceUpdate.LOCAL_VERSION);
    }

    /// <summary>
    /// Reads the shipped version file and list, then parseFinishCallBack.
    /// </summary>
    public void DownloadServerVersionTxt()
    {
        ResourceUpdate.Download(GameUtils.GetAssetPath(), new List<string> { ResourceUpdate.LOCAL_VERSION, ResourceUpdate.UPDATE_RES_LIST }, delegate(string fileName, WWW w)
        {
            if (fileName == ResourceUpdate.LOCAL_VERSION)
            {
                localVersion = w.text.Trim();
            }
            else if (fileName == ResourceUpdate.UPDATE_RES_LIST)
            {
                localResList = ResourceUpdate.ParseResList(w.text, null);
            }
        }, parseFinishCallBack, null);
    }

    /// <summary>
    /// Copies each listed file into the documents folder, records the list and the version
    /// (so isNeedUnZipLocalRes turns false), then updateFinish.
    /// </summary>
    public void DownLoadRes()
    {
        ResourceUpdate.Download(GameUtils.GetAssetPath(), localResList, ResourceUpdate.SaveFile, delegate()
        {
            ResourceUpdate.GetInstance().SaveLocalRes(localResList, localVersion);
            if (updateFinish != null)
            {
                updateFinish();
            }
        }, null);
    }
}
