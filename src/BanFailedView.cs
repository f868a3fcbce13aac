/*
 * Shows the failure text for a ban puzzle and runs the restartGame callback when the view is
 * destroyed.
 */
using System;
using UnityEngine;

public class BanFailedView : MonoBehaviour
{
    public UILabel descLabel;
    public GameObject tips;

    public RestartGame restartGame;
    void OnDestroy()
    {
        if (restartGame != null)
            restartGame();
    }

    public delegate void RestartGame();

    public void setInfo(int banStatus)
    {
        string desc = String.Empty;
        // A status below SmallGameStatus.FINISH gets the longer text and the tips object; any
        // other status hides the tips.
        if (banStatus < SmallGameStatus.FINISH)
        {
            desc = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......或者，可以强行摧毁禁制......";
            tips.SetActive(true);
        }
        else
        {
            desc = "解开“上古禁制”本来就是极难的事，没关系，我们再来一次......";
            tips.SetActive(false);
        }
        descLabel.text = desc;
    }
}
