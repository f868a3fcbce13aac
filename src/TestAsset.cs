/*
 * Runs a timed sequence on one UITexture, two seconds apart per step: it clears the texture and
 * unloads unused assets, reloads a background texture from Resources, then destroys the texture's
 * object and unloads again.
 */
using UnityEngine;

public class TestAsset : MonoBehaviour
{
    public UITexture tex;

    void Start()
    {
        Invoke("SetNoTexture", 2f);

    }

    private void SetNoTexture()
    {
        Debug.LogError("SetNoTexture");
        tex.mainTexture = null;
        Resources.UnloadUnusedAssets();
        Invoke("SetTexture", 2f);
    }

    private void SetTexture()
    {
        Debug.LogError("SetTexture");
        // The same path is loaded and assigned 100 times, so only the last assignment remains on
        // the texture.
        for (int i = 0; i < 100; i++)
        {
            tex.mainTexture = Resources.Load("Art/UI/BG/BG_Middle", typeof(Texture)) as Texture;
        }

        Invoke("DestroyTexture", 2f);
    }

    private void DestroyTexture()
    {
        Debug.LogError("DestroyTexture");
        Destroy(tex.gameObject);
        Resources.UnloadUnusedAssets();
    }

    void Update()
    {

    }
}
