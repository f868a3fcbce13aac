/*
 * Holds login session fields and the game speed setting. SetTimeScale writes Unity's
 * Time.timeScale directly and leaves current_timeScale, which starts at DEFAULT_BATTLE_SPEED,
 * unchanged.
 */
using UnityEngine;

public class MyApp
{
    public const float TIME_SCALE_DEFAULT = 1.0f;
    public const float DEFAULT_BATTLE_SPEED = 1.8f;

    public static MyApp myApp;
    public string userName;
    public string pwd;

    public long mid;
    public string token;
    public string appKey;
    public string loginTime;
    public string sid;
    public int currGuideId;
    public int tempGuideId;
    public bool logined = false;
    public float current_timeScale = DEFAULT_BATTLE_SPEED;
    public MyApp()
    {
    }

    public static MyApp GetInstance()
    {
        if (myApp == null)
        {
            myApp = new MyApp();
        }
        return myApp;
    }

    public void SetTimeScale(float timeScale)
    {
        Time.timeScale = timeScale;
    }
}
