/*
 * Tracks the player's fusion items as symbol and count pairs. It looks up each symbol's Fusion
 * definition in SQLiteDataManager to filter by type and to compare owned counts with required
 * counts. Every successful change reruns CalculateCanFusion, which sets home-screen flag 5 for
 * types 1 or 2 and flag 172 for type 3 through HomeTipsManager. SetPlayerFusion must run before
 * the other methods, because the list starts null.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 玩家法宝管理类
/// </summary>
public class FusionDataManager
{
	private static FusionDataManager instance = null;

	public static FusionDataManager GetInstance ()
	{
		if(instance == null){
			instance = new FusionDataManager ();
		}
		return instance;
	}

	private List<FusionData> playerFusionData {get;set;}

	public List<FusionData> GetPlayerFusion ()
	{
		return playerFusionData;
	}

	public void SetPlayerFusion (List<FusionData> fusionData)
	{
		if (fusionData != null) {
			// Keeps the caller's list itself; null leaves the previous data in place.
			playerFusionData = fusionData;
			CalculateCanFusion ();
		}
	}

	public void ReduceFusionNumber (int symbol, int count)
	{
		for (int i = 0; i < playerFusionData.Count; i++) {
			if (playerFusionData [i].symbol == symbol) {
				// Only the first matching entry is reduced, and it is removed at zero or below:
				// count 3 minus 3 removes it. If no entry matches, nothing changes and the flags
				// are not recalculated.
				playerFusionData[i].count -= count;

				if(playerFusionData[i].count <= 0)
				{
					playerFusionData.RemoveAt(i);
				}

				CalculateCanFusion ();
				return ;
			}
		}
	}

	public void AddFusionNumber (FusionData data)
	{
		if (data != null) {
			bool isSame = false;
			for (int i = 0; i < playerFusionData.Count; i++) {
				if (playerFusionData [i].symbol == data.symbol) {
					playerFusionData [i].count += data.count;
					isSame = true;
					break;
				}
			}
			if(!isSame)
			{
				// A new symbol is stored as a clone, so later count changes do not alter the
				// caller's object.
				playerFusionData.Add(data.Clone ());
			}
			CalculateCanFusion ();
		}
	}

	public void AddFusionNumber(List<FusionData> fusionList)
	{	
		if (fusionList != null) {
			for (int i = 0; i < fusionList.Count; i++) {
				AddFusionNumber(fusionList[i]);
			}
		}
	}

	public List<Fusion> GetCardFusion ()
	{
	
		List<Fusion> fusionList = new List<Fusion> ();
		foreach (FusionData data in playerFusionData) {
			// The definition gets ownCount set from the player's count before it is returned, and
			// symbols without a definition are skipped.
			Fusion fusion = SQLiteDataManager.GetInstance ().GetFusionBySymbol (data.symbol);
			if (fusion == null) {
				continue;
			}
			if (fusion.type == FusionType.CardType) {
				fusion.ownCount = data.count;
				fusionList.Add (fusion);
			}
		}
		fusionList.Sort (new FusionCompare ());
		
		return fusionList;
	}

	public List<Fusion> GetSutraFusion ()
	{
		List<Fusion> fusionList = new List<Fusion> ();
		foreach (FusionData data in playerFusionData) {
			Fusion fusion = SQLiteDataManager.GetInstance ().GetFusionBySymbol (data.symbol);
			if (fusion == null) {
				continue;
			}
			if (fusion.type == FusionType.SutraType) {
				fusion.ownCount = data.count;
				fusionList.Add (fusion);
			}
		}
		fusionList.Sort (new FusionCompare ());
		return fusionList;
	}

    public List<Fusion> GetFusionByType(int type, int symbol)
    {
        List<Fusion> fusionList = new List<Fusion>();
        foreach (FusionData data in playerFusionData)
        {
            Fusion fusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(data.symbol);
            if (fusion == null)
            {
                continue;
            }
            // Both the type and the symbol must match; the result is sorted like the other
            // getters.
            if (fusion.type == type && fusion.symbol == symbol)
            {
                fusion.ownCount = data.count;
                fusionList.Add(fusion);
            }
        }
        fusionList.Sort(new FusionCompare());
        return fusionList;
    }

    public List<Fusion> GetFusion()
    {
        List<Fusion> fusionList = new List<Fusion>();
        foreach (FusionData data in playerFusionData)
        {
            Fusion fusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(data.symbol);
            if (fusion == null)
            {
                continue;
            }
            else
            {
                fusion.ownCount = data.count;
                fusionList.Add(fusion);
            }
        }
        
        // Unlike the other getters, this list is returned unsorted.
        return fusionList;
    }

	//计算卡牌/法决是否已经可以融合，给首页消息提示使用
	public void CalculateCanFusion ()
	{
		//卡牌融合
		HomeTipsManager.GetInstance().SetHasNewMsgFlag(5, CanFusion(1) || CanFusion(2));
		
        //玩家道具融合
        HomeTipsManager.GetInstance().SetHasNewMsgFlag(172, CanFusion(3));
	}

	//判断是是否有满足融合条件的附魂石
	public bool CanFusion (int type)
	{
		for (int i = 0; i < playerFusionData.Count; ++i) {
            FusionData data = playerFusionData[i];
            Fusion fusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(data.symbol);
            // An item is ready once the owned count reaches the definition's count: owning 10
            // against a requirement of 10 counts, and 9 does not.
            if (fusion != null && fusion.type == type && data.count >= fusion.count)
            {
                return true;
            }
		}
		return false;
	}

	//获取指定碎片数量
	public int GetFusionCountBySymbol(int symbol){
		for (int i = 0; i < playerFusionData.Count; i++) {
			if(playerFusionData[i].symbol == symbol){
                return playerFusionData[i].count;
			}
		}
		// Returns zero when the symbol is not owned.
		return 0;
	}
}
