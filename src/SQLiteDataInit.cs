using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class SQLiteDataInit : MonoBehaviour {

    private static SQLiteDataInit instance = null;
    /// <summary>
    /// 加密数据库文件（游戏能够识别）
    /// </summary>
    public static string DBFileName = "cardgame_temp.sqlite";
    /// <summary>
    /// 压缩文件
    /// </summary>
    public static string DBCompressFileName = "cardgame_temp.zip";
    /// <summary>
    /// 加密文件
    /// </summary>
    public static string DBEncodeFileName = "cardgame_temp.dx";


    //用于服务器下载
    private string fromFilePath;
    /// <summary>
    /// 本地缓存目录下的解压完成的文件路径 （可读写）
    /// </summary>
    public string persistentFilePath;

    public LoginManagerController loginControl;

    public static SQLiteDataInit GetInstance()
    {
        return instance;
    }

	void Awake(){
		instance = this;
	}

    void Start()
    {
        PlayerPrefsManager.GetInstance().GetData();
    }

    /// <summary>
    /// 将数据库文件从为加密的文件流写入到本地缓存目录中，如果存在该文件，则不再拷贝
    /// </summary>
    public void InitSQLiteData()
    {
		CheckDbFile();
    }

    /// <summary>
    /// Update enables loginControl once when this is set, then clears it.
    /// </summary>
    private bool copyFinish = false;
    void Update()
    {
        if (copyFinish)
        {
            if (loginControl != null)
            {
                loginControl.enabled = true;
            }
            copyFinish = false;
        }
    }
	private void CheckDbFile(){

        GLogger.Log("CheckDbFile");
        string destPath = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) +"/" + DBCompressFileName;

        // The zip takes precedence over the .dx file; if neither exists nothing loads and
        // copyFinish never gets set.
        if(File.Exists(destPath))
        {
            GLogger.Log("Exist zip");
            //解压文件
            DecompressDBFile(LocalResourceManager.GetInstance().dbCompressBytes);
        }
        else
        {
            destPath = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBEncodeFileName;
            if(File.Exists(destPath))
            {
                GLogger.Log("Exist dx");
                LoadDBFile();
            }
        }
	}

    void DecompressDBFile(byte[] bytes){
        //写入文件，解压
        string destPath = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBEncodeFileName;
        GLogger.Log("DecompressDBFile"+destPath);

        MemoryStream inStream = new MemoryStream(bytes);
        
        FileStream outStream = new FileStream(destPath,FileMode.Create);
        
        SevenZip.Compression.LZMA.Decoder Decoder = new SevenZip.Compression.LZMA.Decoder();
        // The stream starts with a 13-byte LZMA header: 5 property bytes, then the 8-byte decoded
        // length, so a 1000-byte input carries 987 bytes of compressed payload.
        byte[] properties = new byte[5];
        inStream.Read(properties,0,5);

        byte[] fileLengthBytes = new byte[8];
        inStream.Read(fileLengthBytes,0,8);
        long fileLength = BitConverter.ToInt64(fileLengthBytes,0);
        
        Decoder.SetDecoderProperties(properties);
        Decoder.Code(inStream,outStream,inStream.Length,fileLength,null);
        
        outStream.Flush();
        outStream.Close();
        
        inStream.Flush();
        inStream.Close();


        // Clearing dbBytes makes LoadDBFile skip the in-memory path and read the .dx file just
        // written.
        LocalResourceManager.GetInstance().dbBytes = null;
        LoadDBFile();
    }

    public void LoadDBFile()
    {
        byte[] srcBytes = LocalResourceManager.GetInstance().dbBytes;

        // Preloaded bytes win; they are cleared afterwards so a later call reads from disk.
        if (srcBytes != null && srcBytes.Length > 0)
        {
            WriteStream(srcBytes);

            LocalResourceManager.GetInstance().dbBytes = null;
            return;
        }

        string fromFilePath = GameUtils.GetDocumentsPath()+"/";
        fromFilePath += DBEncodeFileName;
		
		StartCoroutine (DownloadFile(fromFilePath,new HandleFinishDownload(WriteStream)));
    }

    public delegate void HandleFinishDownload(byte[] bytes);

    IEnumerator DownloadFile(string fileName, HandleFinishDownload finishFun)
    {
        GLogger.Log("Download "+fileName);
        WWW www = new WWW(fileName);
        yield return www;

        while (true)
        {
            if (www.isDone)
                break;
        }

		bool hasError = false;
		if (www.error != null) {
			hasError = true;
		}

		// Success needs no error and at least one byte; otherwise an alert offers a retry, which
		// restarts this coroutine with the same arguments, or quits the app.
		if (www.isDone && www.bytesDownloaded > 0 && !hasError) {
			finishFun(www.bytes);
		}else{
			NetDataRequestTip.removeLoading();
			AlertConfirmController.GetInstance().pushAlertMsg("配置数据获取失败，请重试！", (isConfirm) => {
				if (isConfirm) {
					StartCoroutine (DownloadFile(fileName,finishFun));
				}else{
                    Application.Quit();
				}
			}, null, null, false, null);
		}
        www.Dispose();
        System.GC.Collect();
    }

    private void WriteStream(byte[] bytes)
    {
        GLogger.Log("WriteStream");
        // The flag is set before writing, so the login controller is enabled on the next Update
        // even if a step below throws.
        copyFinish = true;
      
        //将下载文件拷贝到私有加密区域,解密已经存在本地缓存数据库到内存
        if (bytes != null)
        {
            try
            {
                // If any step throws, the later steps are skipped and the exception is only
                // logged.
                WriteEncodeDB(bytes);
                StartCoroutine(SQLiteDataManager.GetInstance().initDbData());
                DeleteZip();
                bytes = null;
            }
            catch(Exception e){
                GLogger.LogError(e.ToString());
            }
        }
        copyFinish = true;
    }

    private void WriteEncodeDB(byte[] bytes)
    {
        // Starts at offset 1, so the first byte is dropped: 100 input bytes write 99.
        DBDataUtil.getInstance().DBStream.Write(bytes, 1, bytes.Length - 1);
    }

    private void DeleteZip()
    {
        string path = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + DBCompressFileName;

        // With no zip, the resource list is left unchanged.
        if (!File.Exists(path))
        {
            return;
        }
        //删除压缩文件
        File.Delete(path);

        //修改本地资源
        string localResFilesListPath = GameUtils.GetDocumentsPath().Replace("file://", string.Empty) + "/" + ResourceUpdate.UPDATE_RES_LIST;
        if (!File.Exists(localResFilesListPath))
        {
            return;
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        using (System.IO.StreamReader reader = new System.IO.StreamReader(localResFilesListPath, System.Text.Encoding.Default))
        {
            string str = null;
            while ((str = reader.ReadLine()) != null)
            {
                // Every line naming the zip or the .dx file is dropped and the .dx name is
                // appended once, so the list a, zip, b becomes a, b, .dx.
                if(str != DBCompressFileName && str != DBEncodeFileName)
                {
                    sb.Append(str + "\n");
                }
            }
            sb.Append(DBEncodeFileName + "\n");

            reader.Close();

            // The reader is closed first, then FileMode.Create truncates the same file before the
            // new text is written.
            using (FileStream fsw = new FileStream(localResFilesListPath, FileMode.Create))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                fsw.Write(bytes, 0, bytes.Length);
                fsw.Flush();
                fsw.Close();

            }
        }
    }
}
