/*
 * Scrolls the UITexture's UV rect x by moveSpeed each frame until x reaches moveEndX, then stops,
 * logging x and the target every frame.
 */
using UnityEngine;

public class SetOffsetXAdd : MonoBehaviour {
    public float moveEndX;
    public float resetPosX = -138;
    public float moveSpeed = 0.8f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GLogger.Log(gameObject.GetComponent<UITexture>().uvRect.x + "====" + moveEndX);
        // The check comes before the step, so x can end past moveEndX by up to moveSpeed.
        if (gameObject.GetComponent<UITexture>().uvRect.x >= moveEndX)
        {
            return;
        }
        setUvRect(moveSpeed);
    }

    void setUvRect(float moveSpeed)
    {
        Rect rectTemp = gameObject.GetComponent<UITexture>().uvRect;
        rectTemp.x += moveSpeed;
        gameObject.GetComponent<UITexture>().uvRect = rectTemp;
    }
}
