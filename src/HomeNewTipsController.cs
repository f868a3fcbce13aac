/*
 * Polls once a second while enabled and shows the badge when HomeTipsManager flags this type.
 */
using UnityEngine;

public class HomeNewTipsController : MonoBehaviour {
	public GameObject tips;
	public int type;

	void OnEnable()
	{
		UpdateTips();
		InvokeRepeating("UpdateTips", 1f, 1f);
	}

    void UpdateTips()
    {
        bool status = HomeTipsManager.GetInstance().GetHasNewMsgFlag(type);
        if (status != tips.activeSelf)
        {
            tips.SetActive(status);
        }

        // For type 2, activityStatus 1 decides the badge instead of the flag.
        if (type == 2)
        {
            if (PlayerDataManager.GetInstance().GetPlayerInfo() != null)
            {
                tips.SetActive(PlayerDataManager.GetInstance().GetPlayerInfo().activityStatus == 1);
            }
        }
    }

	void OnDisable()
	{
		CancelInvoke("UpdateTips");
	}
}
