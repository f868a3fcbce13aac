/*
 * Tracks the props in the player's package as one static dictionary keyed by prop symbol, so each
 * symbol has a single entry whose count is merged on add and which is removed once its count
 * reaches zero or below. Prop definitions from SQLiteDataManager supply sellability, type and
 * stack size, which the query methods use to filter entries and to turn counts into package grids.
 * ClearAll empties the dictionary as well as dropping the instance, because the static dictionary
 * would otherwise outlive it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 道具管理器
/// 1.获取数据
/// 2.道具数据管理格式:哈希表key是道具symbol
/// 3.道具唯一性,道具及时删除，需要重新获取
/// </summary>
public class PropDataManager
{
    public PropDataManager()
    {

    }

    private static PropDataManager instance = null;

    //装备map
    private static Dictionary<int, PropData> propDic = new Dictionary<int, PropData>();

    public static PropDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PropDataManager();
        }
        return instance;
    }

    public void ClearAll()
    {
        if (propDic != null) propDic.Clear();
        instance = null;
    }

    /// <summary>
    /// 获取背包中道具
    /// </summary>
    /// <param name="propsDataList"></param>
    public void AddPackagProps(List<PropData> propsDataList)
    {
        if (propsDataList == null)
        {
            return;
        }

        for (int i = 0; i < propsDataList.Count; i++)
        {
            // Entries with these four symbols are skipped and never stored; the single-item
            // overloads and SetPackagProps do not apply this filter.
            if (24002 != propsDataList[i].symbol
                && 24001 != propsDataList[i].symbol
                && 24005 != propsDataList[i].symbol
                && 24004 != propsDataList[i].symbol)
            {
                AddPackagProps(propsDataList[i]);
            }
        }
    }

    public void AddPackageProps(List<DropPropData> result)
    {
        // Drop results are copied into new PropData objects and sent through the filtered list
        // overload.
        List<PropData> propsDataList = new List<PropData>();
        for (int i = 0; i < result.Count; i++)
        {
            PropData propData = new PropData();
            propData.symbol = result[i].symbol;
            propData.count = result[i].count;
            propsDataList.Add(propData);
        }

        //实际添加
        GetInstance().AddPackagProps(propsDataList);
    }

    /**
     * 添加包裹道具
     */
    public void AddPackagProps(PropData propData)
    {
        if (propData == null)
        {
            return;
        }

        // For a symbol already held, counts are summed, e.g. 3 held plus 2 added gives 5.
        if (propDic.ContainsKey(propData.symbol))
        {
            propDic[propData.symbol].count += propData.count;
        }
        else
        {
            propDic.Add(propData.symbol, propData);
        }
    }

    /**
     * 添加包裹道具
     */
    public void AddPackagProps(int symbol, int num)
    {
        PropData newPropData = new PropData();
        newPropData.symbol = symbol;
        newPropData.count = num;

        AddPackagProps(newPropData);
    }

    /// <summary>
    /// 查找道具
    /// </summary>
    /// <param name="symbol"></param>
    /// <returns></returns>
    public PropData FindPropInPackage(int symbol)
    {
        if (propDic.ContainsKey(symbol))
        {
            return propDic[symbol];
        }
        return null;
    }

    //background 背包道具表
    public void RemovePropsFromPackage(int symbol, int num)
    {
        if (!propDic.ContainsKey(symbol))
        {
            return;
        }
        var prop = propDic[symbol];
        // Example: 3 held and 5 removed gives -2, so the entry is dropped; an unknown symbol is
        // ignored.
        prop.count -= num;
        //如果数量为0,从map中移除
        if (prop.count <= 0)
        {
            propDic.Remove(symbol);
        }
    }

    /// <summary>
    /// 查找所有道具
    /// </summary>
    /// <returns></returns>
    public List<PropData> GetPackageProps()
    {
        List<PropData> resultList = new List<PropData>();
        // Keys are copied first; the returned list is new but holds the same PropData objects as
        // the dictionary.
        List<int> keys = new List<int>(propDic.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            resultList.Add(propDic[keys[i]]);
        }
        return resultList;
    }

    /// <summary>
    /// 查找可卖的道具
    /// </summary>
    /// <returns></returns>
    public List<PropData> GetPackagePropsCanSell()
    {
        List<PropData> resultList = new List<PropData>();
        List<int> keys = new List<int>(propDic.Keys);
        GLogger.Log(keys.Count);
        for (int i = 0; i < keys.Count; i++)
        {
            Prop temp = SQLiteDataManager.GetInstance().GetPropBySymbol(propDic[keys[i]].symbol);
            // Props without a definition are left out.
            if (temp != null && temp.allowSell == (int)GameConstData.CAN_SALE)
            {
                resultList.Add(propDic[keys[i]]);
            }
        }
        return resultList;
    }

    /// <summary>
    /// 查找灵兽技能道具
    /// </summary>
    /// <returns></returns>
    public List<PropData> GetPackagePropsSpriteSkill()
    {
        List<PropData> resultList = new List<PropData>();
        List<int> keys = new List<int>(propDic.Keys);

        for (int i = 0; i < keys.Count; i++)
        {
            Prop temp = SQLiteDataManager.GetInstance().GetPropBySymbol(propDic[keys[i]].symbol);
            if (temp != null && temp.type == (int)GameConstData.SPRITE_SKILL)
            {
                resultList.Add(propDic[keys[i]]);
            }
        }
        return resultList;
    }

    /// <summary>
    /// 设置道具列表
    /// </summary>
    /// <param name="propsData"></param>
    public void SetPackagProps(List<PropData> propsData)
    {
        // Adds to whatever is already stored; the dictionary is not cleared first.
        if (propsData != null)
        {
            for (int i = 0; i < propsData.Count; i++)
            {
                AddPackagProps(propsData[i]);
            }
        }

    }

    /** 当前道具剩余格子数量 */
    public int GetPropLeftHowManyGrid()
    {
        // Needs package data on PlayerDataManager; props without a definition take no grid.
        PackageData pd = PlayerDataManager.GetInstance().GetPackageData();
        List<PropData> propList = GetPackageProps();
        // Starts from total capacity and subtracts the grids each entry uses: 25 items with
        // stacks of 10 take 3.
        int schedule = pd.propsTotal;//占用格子的数量

        for (int i = 0; i < propList.Count; i++)
        {

            PropData pd1 = propList[i];
            Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(pd1.symbol);
            if (prop == null)
            {
                continue;
            }

            // A non-positive stack size counts one grid for the entry, whatever its count.
            if (prop.superposition <= 0)//一个格子只有该道具
            {
                schedule -= 1;
            }
            else
            {
                schedule -= Mathf.CeilToInt((float)pd1.count / prop.superposition);

            }
        }
        return schedule;
    }

    /** 当前道具占用格子数量 */
    public int GetPropOccupyHowManyGrid()
    {
        List<PropData> propList = GetPackageProps();
        int gridCount = 0;
        for (int i = 0; i < propList.Count; i++)
        {
            PropData pd1 = propList[i];
            Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(pd1.symbol);
            if (prop == null)
            {
                continue;
            }

            // Zero or negative counts take no grid; with a non-positive stack size each item takes
            // its own grid, e.g. count 4 uses 4.
            if (pd1.count <= 0)
            {
                continue;
            }

            if (prop.superposition <= 0)//一个格子只有该道具
            {
                gridCount += pd1.count;
            }
            else
            {
                gridCount += Mathf.CeilToInt((pd1.count / prop.superposition));
                gridCount++;
            }
        }
        return gridCount;
    }

    /**
     * 获取某类型道具的数量
     */
    public int GetPropTotalNumberBySymbol(int symbol)
    {
        if (propDic.ContainsKey(symbol))
        {
            return propDic[symbol].count;
        }
        return 0;
    }

    /**
     * 是否有抽卡道具
     */
    public bool CanGetCard()
    {
        // True when at least one card-scheme prop is held.
        return GetPropTotalNumberBySymbol((int)GameConstData.NEW_PROP_SYMBOL.PROP_CARD_SCHEME) > 0;
    }

    ///<summary>
    /// 红点 是否拥有可激活的
    /// </summary>
    public bool HasCanUseProp()
    {
        // Returns at the first usable prop with a positive count; props with no definition are
        // logged and skipped.
        List<int> keys = new List<int>(propDic.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(propDic[keys[i]].symbol);
            if (prop == null) { GLogger.Log("get prop from is error, symbol " + propDic[keys[i]].symbol); continue; }
            if (prop.type == (int)GameConstData.PROP_CAN_USE && propDic[keys[i]].count > 0)
            {
                return true;
            }
        }
        return false;
    }
}
