/*
 * Starts a scene switch. The requested level name is stored, then a coroutine captures the current
 * screen into loadingBG and loads the "loading" scene, whose manager shows that capture and loads
 * Level.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {

    public Texture loadingBG;
	public string Level = string.Empty;
 
    public void switchToLevel(string _Level)
    {
      
        Level = _Level;
        StartCoroutine(GetCapture(Vector2.zero, new Vector2(Screen.width, Screen.height), "Loading.png"));
        
	}

    public IEnumerator GetCapture(Vector2 startPos, Vector2 size, string name)
    {
        // ReadPixels needs the frame fully rendered, so the capture waits for the end of the
        // frame.
        yield return new WaitForEndOfFrame();
        GLogger.Log("screen shoot");
        int width = (int)size.x;
        int height = (int)size.y;
      
        Texture2D tex = new Texture2D(width, height, TextureFormat.ARGB32, false);
        tex.ReadPixels(new Rect(startPos.x, startPos.y, width, height), 0, 0, true);
        tex.Apply();
		loadingBG = tex;
		Application.LoadLevel("loading");

		(BattleArrayDonwPool.GetInstance().GetComponent(typeof(IBaseView)) as IBaseView).SetViewInfo(null);
		BattleArrayDonwPool.GetInstance().Recover();

        // For any target other than "newHome", the cached home background is reparented and
        // hidden.
        if (Level != "newHome")
        {
            NGUITools.AddToChild( HomeBGCache.GetInstance().gameObject, HomeBGCache.GetInstance().gb);
            HomeBGCache.GetInstance().gb.SetActive(false);
        }
        GameUtils.UnLoadAsset();
    }
}
