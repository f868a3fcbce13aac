/*
 * Keeps the player's sutra package in one list and offers lookup by id, filtered and sorted views,
 * and add, remove and update operations. Each add and set path copies name, source and description
 * from the sutra's SutraBaseData through AddSutraProp. The sorted views sort playerSutras itself
 * and hand back the live list or sublists of it, so the stored order changes as they are used.
 * ClearAll empties the list and drops the instance, so the next GetInstance starts fresh.
 */
using System.Collections.Generic;
using GameCompare;

public class SutraDataManager
{
    #region GetInstance

    public SutraDataManager()
    {
    }

    private static SutraDataManager instance = null;

    public static SutraDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SutraDataManager();
        }
        return instance;
    }
    #endregion

    #region 圣痕基本信息
    public void ClearAll()
    {
        // The list is replaced on the old instance before the instance is dropped. Code still
        // holding that instance sees an empty package.
        playerSutras = new List<Sutra>();
        instance = null;
    }
    #endregion     

    #region 圣痕
    /// <summary>
    /// Starts null. Only AddSutrasInPackage, AddSutraInPackage, SetPackageSutras and ClearAll
    /// create it, and every other reader throws before then.
    /// </summary>
    private List<Sutra> playerSutras {get;set;}

    public Sutra GetSutraById(int sutraId)
    {
        return playerSutras.Find((Sutra obj) =>
        {
            return obj.sutraId == sutraId;
        });
    }

    /**按type排序*/
    public List<Sutra> GetPackageSutras(bool isDescSort)
    {
        // Sorts, and for ascending also reverses, the stored list itself and returns it. The next
        // call sorts again, so each call's order depends only on its own argument.
        playerSutras.Sort(new SutraCompare());
        if (!isDescSort)
        {
            playerSutras.Reverse();
        }
        return playerSutras;
    }

    public List<Sutra> GetSutrasSpecialType(int specialType)
    {
        playerSutras.Sort(new SutraCompare());
        // Keeps sutras whose part array contains specialType, in SutraCompare order.
        return playerSutras.FindAll((Sutra obj) =>
        {
            foreach (int id in obj.part)
            {
                if (id == specialType) return true;
            }
            return false;
        });
    }
    public List<Sutra> GetWeapons()
    {
        return GetSutrasSpecialType(1);
    }

    public List<Sutra> GetArmors()
    {
        return GetSutrasSpecialType(2);
    }

    public List<Sutra> GetAssists()
    {
        return GetSutrasSpecialType(3);
    }
    /**
    * function 获取玩家背包中未上阵的圣痕列表
    * @param isDescSort 是否需要进行从高到低排序 
    */
    public List<Sutra> GetSutrasExcludeBattleArray(bool isDescSort)
    {
        // Always starts from the descending view and reverses the filtered result for ascending. A
        // sutra is excluded when any battle array item holds its id as weapon, armor, assist1 or
        // assist2.
        List<Sutra> sutras = GetPackageSutras(true);
        List<BattleArrayItem> battleArrayItems = BattleArrayDataManager.GetInstance().GetOrderedBattleArray();
        int arrayLength = battleArrayItems.Count;
        List<Sutra> result = new List<Sutra>();
        for (int i = 0; i < sutras.Count; i++)
        {
            Sutra sutra = sutras[i];
            bool isExcluded = false;
            for (int j = 0; j < battleArrayItems.Count; j++)
            {
                if (battleArrayItems[j].weapon == sutra.sutraId || battleArrayItems[j].armor == sutra.sutraId || battleArrayItems[j].assist1 == sutra.sutraId || battleArrayItems[j].assist2 == sutra.sutraId)
                {
                    isExcluded = true;
                }
            }

            if (!isExcluded)
            {
                result.Add(sutra);
            }
        }
        if (!isDescSort)
        {
            result.Reverse();
        }
        return result;
    }
    #endregion

    #region 背包圣痕信息修改
    /**
    * 玩家背包添加圣痕
    * @param sutras 新增的圣痕列表 
    */
    public void AddPackageSutras(List<Sutra> sutras)
    {
        // Unlike AddSutrasInPackage, this does not create a missing list. Neither method checks
        // for ids already in the package.
        if (sutras != null)
        {
            AddSutraPropList(sutras);
            playerSutras.AddRange(sutras);
        }
    }

    public void AddSutrasInPackage(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            if (playerSutras == null)
            {
                playerSutras = new List<Sutra>();
            }
            AddSutraPropList(sutras);
            playerSutras.AddRange(sutras);
        }
    }

    /**
    * 玩家背包添加圣痕
    * @param sutra 新增的圣痕 
    */
    public void AddSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
            if (playerSutras == null)
            {
                playerSutras = new List<Sutra>();
            }
            AddSutraProp(sutra);
            playerSutras.Add(sutra);
        }
    }

    /**
    * 移除玩家背包当中的圣痕
    * @param sutra 要移除的圣痕 
    */
    public void RemoveSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
            // Matching is by sutraId, so a different object with the same id removes the stored
            // one.
            Sutra obj = FindSutraInPackage(sutra.sutraId);
            if (obj != null)
            {
                playerSutras.Remove(obj);
            }
        }
    }

    /**
    * 移除玩家背包当中的圣痕
    * @param sutras 要移除的圣痕列表 
    */
    public void RemoveSutrasInPackage(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            foreach (Sutra sutra in sutras)
            {
                RemoveSutraInPackage(sutra);
            }
        }
    }

    /**
    * 查找玩家背包当中的圣痕
    * @param sutraId 要修改的圣痕Id 
    */
    public int FindSutraIndexInPackage(int sutraId)
    {
        // Returns -1 when the id is not in the package.
        return playerSutras.FindIndex((Sutra obj) =>
        {
            return obj.sutraId == sutraId;
        });
    }

    /**
    * 查找玩家背包当中的圣痕
    * @param sutraId 要修改的圣痕Id 
    */
    public Sutra FindSutraInPackage(int sutraId)
    {
        Sutra result = playerSutras.Find((Sutra obj) =>
        {
            return obj.sutraId == sutraId;
        });
        return result;
    }

    /**
    * 修改玩家背包当中的圣痕信息
    * @param sutra 要修改的圣痕 
    */
    public void SetSutraInPackage(Sutra sutra)
    {
        if (sutra != null)
        {
            // Copies the new data into the stored object and refreshes its text fields. An unknown
            // id is ignored.
            Sutra sutraInfo = playerSutras.Find((Sutra obj) =>
            {
                return obj.sutraId == sutra.sutraId;
            });
            if (sutraInfo != null)
            {
                sutraInfo.setSutraInfo(sutra);
                AddSutraProp(sutraInfo);
            }
        }
    }

	/**
	 * function 更新玩家背包中圣痕信息，如果有圣痕任务经验变化修改存储到玩家信息reqArray中的信息
	 * @param newSutra 新增的圣痕
	 */
	public void UpdateSutraInfoInPlayer(Sutra newSutra)
	{
		if (newSutra != null)
		{
            // Per battle array item, at most one slot is handled, checked in the order assist1,
            // assist2, weapon, armor. A slot is written only when it already holds newSutra's id
            // and that id is in the package, and it is written with that same id.
            List<BattleArrayItem> tempRequestArray = BattleArrayDataManager.GetInstance().GetOrderedBattleArray();
			int tempArrayCount = tempRequestArray.Count;
			for (int i = 0; i < tempArrayCount; i++)
			{
				if (FindSutraInPackage(tempRequestArray[i].assist1) != null && tempRequestArray[i].assist1 == newSutra.sutraId)
				{
                    tempRequestArray[i].assist1 = newSutra.sutraId;
				}
				else if (FindSutraInPackage(tempRequestArray[i].assist2) != null && tempRequestArray[i].assist2 == newSutra.sutraId)
				{
                    tempRequestArray[i].assist2 = newSutra.sutraId;
				}
				else if (FindSutraInPackage(tempRequestArray[i].weapon) != null && tempRequestArray[i].weapon == newSutra.sutraId)
				{
                    tempRequestArray[i].weapon = newSutra.sutraId;
				}
				else if (FindSutraInPackage(tempRequestArray[i].armor) != null && tempRequestArray[i].armor == newSutra.sutraId)
				{
                    tempRequestArray[i].armor = newSutra.sutraId;
				}
			}
		}
	}
    public List<Sutra> GetPackageSutras()
    {
        return playerSutras;
    }

    public void SetPackageSutras(List<Sutra> sutras)
    {
        if (sutras != null)
        {
            // Adopts the caller's list by reference, then fills its text fields. A null argument
            // keeps the current package.
            playerSutras = sutras;
            AddSutraPropList(playerSutras);
        }
    }
    #endregion

    #region 圣痕属性
    public void AddSutraProp(Sutra sutra)
    {
        // SutraBaseData must be non-null for every sutra passed here.
        sutra.name = sutra.SutraBaseData.name;
        sutra.source = sutra.SutraBaseData.source;
        sutra.description = sutra.SutraBaseData.description;
    }

    public void AddSutraPropList(List<Sutra> sutras)
    {
        for (int i = 0; i < sutras.Count; i++)
        {
            AddSutraProp(sutras[i]);
        }
    }
    #endregion
}
