/*
 * Plain data holders for a lineup. A BattleArray carries BattleArrayItem slots, each tying a
 * player and card to a slot number and to equipment and helper ids. A comparer orders items by
 * slotNo, and a separate class holds summed lineup stats.
 */
using System.Collections.Generic;

//卡牌配置信息
public class BattleArray
{
    public BattleArrayItem[] battleArray;

    public BattleArray()
    { 
    
    }
}

//卡牌配置信息
public class BattleArrayItem
{
    public BattleArrayItem()
    {
    }

    public int battleArrayId
    {
        get;
        set;
    }
    
    //角色编号
    public int playerId
    {
        get;
        set;
    }

    //槽位编号
    //0-有前后排的站位编号
    //1-无前后排的站位编号
    public int slotNo
    {
        get;
        set;
    }

    //卡牌编号
    public int cardId
    {
        get;
        set;
    }

    public int weapon
    {
        get;
        set;
    }

    public int armor
    {
        get;
        set;
    }

    public int assist1
    {
        get;
        set;
    }

    public int assist2
    {
        get;
        set;
    }

    public int help1
    {
        get;
        set;
    }
    
    public int help2
    {
        get;
        set;
    }
}

//按slotNo的大小对BattleArrayItem进行排序（从小到大）
public class CompareBattleArray : IComparer<BattleArrayItem>
{  
	public int Compare(BattleArrayItem s1, BattleArrayItem s2)
	{
	    if (s1.slotNo == s2.slotNo)
	    {
	        return 0;
	    }
	    else
	    {
	        // Equal slots are handled above, so >= acts as > here. Slots 3 and 1 give 1, and 1 and
	        // 3 give -1. Neither item may be null.
	        return s1.slotNo >= s2.slotNo ? 1 : -1;
	    }
	}
}


public class BattleArrayPropertySum
{
    public BattleArrayPropertySum()
    {
    }

    public int blood
    {
        get;
        set;
    }

    public int attack
    {
        get;
        set;
    }

    public int phyDef
    {
        get;
        set;
    }

    public int magicDef
    {
        get;
        set;
    }

    public double critRate
    {
        get;
        set;
    }

    public int critMultiple
    {
        get;
        set;
    }

    public int opposeCrit
    {
        get;
        set;
    }
}
