/*
 * Singleton holding the state of the current activity battle and of the world boss. After
 * RegisterPushWorldBossMsg, each pushed boss message updates currentBossHp and, when it carries a
 * damage history, hpList. getBattleData and getBattleStory answer only for an activity fight whose
 * id equals currentActivityId while battle is set. Callers must therefore set battle, battleType
 * and currentActivityId first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActivityDataManager {

	public BossHpData currentBossHp;
	
	public int currentActivityId;

	
	public MTZZBattle battle { get; set; }
	public int battleType { get; set; }

	public List<int> hpList = new List<int>();
	
	private static ActivityDataManager instance = null;


    public int isFightingPVP=0;

	public static ActivityDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new ActivityDataManager ();
		}
		
		return instance;
	}

	
	/// <summary>
	/// 世界BOSS 活动开始的推送
	/// </summary>
	public void RegisterPushWorldBossMsg()
	{
		
		NetManager.ActivityDataReq.GetInstance().registerWorldBossMsg(receiveBossHp);
		
	}
	
	private void receiveBossHp(EventBase eb)
	{
		object e = eb.eventValue;
		if(e != null)
		{
			CommonResult<BossHpData> result = (CommonResult<BossHpData>)e;

			if(result.data != null)
			{
				// A missing or empty damage list keeps the previous hpList, but currentBossHp is
				// still replaced below, even with null data.
				if(result.data.demageHis != null && result.data.demageHis.Count > 0)
				{
					hpList = result.data.demageHis;
				}	
			}

			currentBossHp = result.data;
		}

	}
	
	
	

    public BattleData getBattleData(int isActivityFight, int activityId)
    {
        if (isActivityFight == 0 || battle == null)
        {
            return null;
        }
        if (activityId == currentActivityId)
        {
            return battle.process;
        }
        return null;
    }

    public int getBattleStory(int isActivityFight, int activityId, bool win)
    {
        if (isActivityFight == 0 || battle == null)
        {
            return 0;
        }
        if (activityId != currentActivityId)
        {
            return 0;
        }
        int story = 0;
        // For example, OUR_PART gives 32 on a win and 33 on a loss, and ENEMY gives 31 or 30; any
        // other camp value leaves 0.
        if (battleType == BattleTeam.TeamCamp.OUR_PART)
        {
            story = win ? 32 : 33;
        }
        else if (battleType == BattleTeam.TeamCamp.ENEMY)
        {
            story = win ? 31 : 30;
        }

        return story;
    }
}
