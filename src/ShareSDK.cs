/*
 * Shares through Android and captures the screen. SharePics stores a callback and, for index 1 or
 * 2, asks the current Android activity's shareCardPic to share that scene with a fixed text; other
 * indexes send nothing. shareCallback turns the returned string into a bool, shows a tip and
 * forwards it. GetCapture is a coroutine that saves a screen region as PNG under
 * persistentDataPath/ScreenShoot.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;

public class ShareSDK : MonoBehaviour {
    public delegate void CallBack(bool isSuccess);
    public CallBack callBack = null;

    public UILabel label_1;
    public UILabel label_2;
    public void Start() {
        String pre = Application.persistentDataPath + "/ScreenShoot";
        String save = Application.dataPath + "/ScreenShoot";
        label_1.text = "pre\n" + pre;
        label_2.text = "data\n" + save;
    }

    //图片地址、点击回调
    public void SharePics(int index, CallBack callback) {
        // Replaced on each call, so only the latest caller receives the result.
        callBack = callback;
        switch (index) {
            case 1:
                Share("1", "幸福感瞬间满溢，激动的心情无以言表的说，大家快来围观！");
                break;
            case 2:
                Share("2", "幸福感瞬间满溢，激动的心情无以言表的说，大家快来围观！");
                break;
        }
    }
    /**
    * shareScene: 分享场景1 教皇 2 使徒排名
    */
    void Share(string shareScene, string shareText) {
        GLogger.Log("调用分享接口");
        // The using blocks release the Java class and activity references right after the call.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
                jo.Call("shareCardPic", shareScene, shareText);
            }
        }
    }
    void shareCallback(string success) {
        bool isSuccess = false;
        // Only the exact string "true" counts as success; any other value is failure.
        if (success == "true") {
            isSuccess = true;
        }
        GLogger.Log("回调" + isSuccess);
        if (isSuccess) {
            GameUtils.showTipsMsg("分享成功", 2f);
        }
        else {
            GameUtils.showTipsMsg("分享失败", 2f);
        }
        if (callBack != null) {
            callBack(isSuccess);
        }
        else {
            GLogger.Log("回调失败");
        }
    }
    /**
    * pos     要获取的区域，以其左下角像素为原点
    * size    要获取的范围
    * name    存储的名字
    */
    public IEnumerator GetCapture(Vector2 startPos, Vector2 size, string name = "screencapture.png") {
        int width = (int)size.x;
        int height = (int)size.y;
        // Waits for the end of the frame so ReadPixels copies the finished frame; this needs the
        // method run as a coroutine.
        yield return new WaitForEndOfFrame();
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        // The origin is bottom-left: start (0,0) with size (200,100) reads the bottom-left 200 by
        // 100 pixels.
        tex.ReadPixels(new Rect(startPos.x, startPos.y, width, height), 0, 0, true);
        byte[] imagebytes = tex.EncodeToPNG();
        //防止压缩失败
        tex.Compress(false);
        String pre = Application.persistentDataPath + "/ScreenShoot";
        if (!Directory.Exists(pre)) {
            Directory.CreateDirectory(pre);
        }
        GLogger.Log(pre);
        // An existing file with the same name is overwritten.
        File.WriteAllBytes(pre + "/" + name, imagebytes);
        GLogger.Log("只支持安卓平台");
    }
}
