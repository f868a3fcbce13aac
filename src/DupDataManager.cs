/*
 * Holds the current dungeon and battle context in one shared object: battle kind, activity flags,
 * area lists, the current node and its monsters, the outcome and the score. DupType supplies the
 * battle-type numbers. GetAreaData searches areaListData by symbol, and getFinishedNodeNum counts
 * finished nodes in AreaDataList.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战斗类型：0、副本，-1、PVP挑战，-2、爬塔，-3、帮派战，-4、夺宝奇兵，-5 夺宝邮件, -6，战力挑战
/// </summary>
public class DupType
{
	public const int SnatchType = -4;       //　夺宝奇兵
	public const int FactionType = -3;		//  帮派战
	public const int TowerType = -2;        //  爬塔
	public const int PVPType = -1;          //  PVP
	public const int DuplicateType = 0;	    //　副本
	public const int SnatchTypeEmail = -5;	//  夺宝奇兵
	public const int FightingCapChallenge = -6;	//  战力挑战

	public DupType ()
	{
	}
}

/// <summary>
/// 副本管理
/// </summary>
public class DupDataManager
{

	public int isActivityFight = 0;	//狐妖美女武魂 活动战斗

	public int activityId = 0;	//狐妖美女武魂 活动战斗	活动symbol

	/// <summary>
	/// Created eagerly; ClearAll sets it to null, so the next GetInstance call starts with every
	/// field at its default.
	/// </summary>
	private static DupDataManager instance = new DupDataManager ();

	public int enterBattleSubType = 0;

	//是否是普通副本
	public bool isCommonDup = false;
	
	//是否在玩法入口
	public bool isInterchange = false;
	
	public static DupDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new DupDataManager ();
		}
		return instance;
	}

	//区域列表数据
	public List<NodeMapData> AreaDataList { get; set; }

	//当前副本数据
	public NodeMapData curAreaData { get; set; }

	//战斗界面背景图片
	public int battleBgRes { get; set; }

	//当前战斗区域编号
	public int curEnterAreaSymbol { get; set; }

	//当前副本节点怪物列表
	public List<DuplicateMonsterData> curDuplicateData { get; set; }

	//战斗胜利
	public bool isWin { get; set; }

	//是否是流程最后一个节点
	public bool isLastMapNode { get; set; }

	//置灰控制
	public ConfigConst.FROMUI fromUI { get; set;}

	public List<AreaListData> areaListData { get; set;}

	/// <summary>
	/// A linear search by symbol that returns null when nothing matches and logs every symbol it
	/// checks. areaListData must be assigned first.
	/// </summary>
	public AreaListData GetAreaData(int id){
		Debug.Log ("===>>>" + id);
		for(int i=0;i<areaListData.Count;i++){
			Debug.Log ("===>>>" + areaListData[i].symbol);
			if(areaListData[i].symbol == id){
				return areaListData[i];
			}
		}
		return null;
	}


	//副本评分
	public int lastStar{set;get;}

	public void ClearAll(){
		instance = null;
	}

    public int getFinishedNodeNum()
    {
        int count = 0;
        // Counts only the nodes whose status is FINISH; AreaDataList must be assigned first.
        for (int i = 0; i < AreaDataList.Count; ++i)
        {
            if (AreaDataList[i].status == MapNodeStatus.FINISH)
            {
                ++count;
            }
        }
        return count;
    }
}
