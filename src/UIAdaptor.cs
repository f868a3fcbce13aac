/*
 * On start, shrinks this transform for screens narrower than the default aspect and moves it up by
 * the height left over.
 */
using UnityEngine;

public class UIAdaptor : MonoBehaviour
{
    public float defaultWidth = 640f;
    public float defaultHeight = 960f;

    void Start()
    {
        ScreenAdapt();
    }

    void Update()
    {

    }

    private void ScreenAdapt()
    {
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;
        // For example, a 640 by 1136 screen gives 0.563, below 0.667, so the scale is 1 and posY
        // is 176.
        if (screenWidth / screenHeight < defaultWidth / defaultHeight)
        {
            float scale = screenWidth / defaultWidth;
            transform.localScale = transform.localScale * scale;

            float posY = screenHeight - defaultHeight * scale;
            transform.localPosition += new Vector3(0, posY, 0);
        }
    }
}
