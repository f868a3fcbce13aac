/*
 * Shifts the UITexture's UV x by moveSpeed every frame. When x is at or below moveEndX it adds
 * resetPosX to x, e.g. x -1 with resetPosX 1 returns to 0.
 */
using UnityEngine;

public class SetOffsetXDelay : MonoBehaviour {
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
        setUvRect(moveSpeed);
        if (gameObject.GetComponent<UITexture>().uvRect.x <= moveEndX)
        {
            setUvRect(resetPosX);
        }
    }

    void setUvRect(float moveSpeed)
    {
        Rect rectTemp = gameObject.GetComponent<UITexture>().uvRect;
        rectTemp.x += moveSpeed;
        gameObject.GetComponent<UITexture>().uvRect = rectTemp;
    }
}
