/*
 * Lazily created plain-class singleton that checks the local clock when dealTime is called and
 * asks the Android activity to post a notice. It sends type "1" at 9:00 or 21:00 unless
 * XianMeiStatus is 1. It sends type "2" at 12:00 or 18:00 unless HeiDianStatus is 1. Only the hour
 * and minute are matched, so every call within that minute sends the notice again.
 */
using UnityEngine;
using System;



public class TimeNotification {
    public static TimeNotification timeNotificationManager;

	public DateTime dt;

    public static TimeNotification GetInstance()
    {
		if (timeNotificationManager == null)
        {
			timeNotificationManager = new TimeNotification();
        }
		return timeNotificationManager;
    }
	public void dealTime(){
		int xianmeiStatus = PlayerPrefsManager.GetInstance ().playerData.XianMeiStatus;

		int heidianStatus = PlayerPrefsManager.GetInstance ().playerData.HeiDianStatus;
		
		dt = DateTime.Now;
		if (xianmeiStatus != 1) {
			if (dt.Hour == 9 || dt.Hour == 21) {
				if(dt.Minute == 0){
					gONotification("1",string.Empty);
				}
			}
		}
		
		if (heidianStatus != 1) {
			if (dt.Hour == 12 || dt.Hour == 18) {
				if(dt.Minute == 0){
					gONotification("2",string.Empty);
				}
			}
		}
	}
	public void gONotification(string noticeType
		                    ,string noticeMessage)
	{
		GLogger.Log ("here is ................=========================");
		try {
			// Calls cardNotice on the current UnityPlayer activity; any exception is swallowed.
			AndroidJavaClass ajc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject> ("currentActivity");
			jo.Call ("cardNotice",noticeType,string.Empty);

		} catch (Exception) {
		}


	}
}
