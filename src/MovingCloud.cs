/*
 * Scrolls the material's main texture sideways by 0.0005 per frame and resets x to 0 once it
 * passes 1, which takes about 2000 frames.
 */
using UnityEngine;

public class MovingCloud : MonoBehaviour
{
    public Vector2 offset = new Vector2(0f, 0f);

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (offset.x > 1)
        {
            offset.x = 0;
        }
        else
        {
            offset.x += 0.0005f;
        }
        renderer.material.SetTextureOffset("_MainTex", offset);
    }
}
