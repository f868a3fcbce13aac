/*
 * Drives the loading screen's slider and status label for the download and load phases. It exposes
 * the most recently awakened instance through a static accessor. Awake resets the label, the
 * slider and BundleManager.otherLoadedNum, and OnDestroy clears BundleManager.wwwList.
 */
using UnityEngine;

public class LoginLoadingView : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake; GetInstance returns null until an instance has awoken.
    /// </summary>
    static LoginLoadingView instance;
    public UISlider slider;
    public UILabel doingLabel;
    public delegate void LoadingCompleteDelegate();


    public LoadingCompleteDelegate loadingCompleteDelegate;

    private int curProgress;
    
    /// <summary>
    /// Starts true and is cleared the first time LoadProgress reaches 1, so the finish message is
    /// logged once.
    /// </summary>
    private bool isComplete = true;
    void Awake()
    {
        instance = this;
        doingLabel.text = string.Empty;
        curProgress = 0;
        slider.value = 0;
        BundleManager.otherLoadedNum = 0;
    }

    public static LoginLoadingView GetInstance()
    {
        return instance;
    }

    public void DownLoadProgress(float progress)
    {
        SetLoadText("正在下载资源,请稍等");
        // progress is written directly to the slider, whose range is 0 to 1.
        slider.value = progress;
    }

    public void SetLoadText(string text)
    {
        doingLabel.text = text;
    }

    public void LoadProgress(float progress)
    {
        SetLoadText("正在加载资源,请稍等");
        slider.value = progress;

        // Any progress of 1 or more counts as finished.
        if (progress >= 1f&&isComplete)
        {
            GLogger.Log("正在加载资源：finish");
            isComplete = false;
        }
    }

    void OnDestroy()
    {
        BundleManager.wwwList.Clear();
    }
}
