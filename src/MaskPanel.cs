/*
 * Destroys its own object on click unless disableOnClick(false) was called.
 */
using UnityEngine;

public class MaskPanel : MonoBehaviour
{
    private bool disableClick = true;

    public void disableOnClick(bool flag)
    {
        disableClick = flag;
    }

    void OnClick()
    {
        if (disableClick)
            Destroy(gameObject);
    }
}
