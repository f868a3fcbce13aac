/*
 * Groups pill data into six slots numbered 1 to 6, stored at indexes 0 to 5 of a static list
 * shared by all instances. Init creates any missing slot lists, and both setters call it first.
 */
using System.Collections.Generic;

public class PillDataManager
{
    private static PillDataManager instance = null;

    static List<List<PillData>> myPillDataList;

    public PillDataManager()
    {
    }

    public static PillDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PillDataManager();
        }
        return instance;
    }

    /// <summary>
    /// Appends without clearing, so loading the same data twice doubles each slot. For example,
    /// slotNo 3 goes to index 2, while slotNo 0 or 7 is dropped.
    /// </summary>
    public void SetPillDataList(List<PillData> pillDataList)
    {
        Init();
        for (int i = 0; i < pillDataList.Count; i++)
        {
            int slot = pillDataList[i].slotNo - 1;
            if (slot >= 0 && slot < 6)
            {
                myPillDataList[slot].Add(pillDataList[i]);
            }
        }
    }

    public void SetPillDataList(List<PillData> pillDataList, int slot)
    {
        Init();
        // Replaces the whole slot; a slot outside 1 to 6 throws ArgumentOutOfRangeException.
        myPillDataList[slot - 1] = pillDataList;
    }

    public void ClearAll()
    {
        if (myPillDataList == null)
        {
            return;
        }

        for (int i = 0; i < myPillDataList.Count; i++)
        {
            if (myPillDataList[i] != null)
            {
                myPillDataList[i].Clear();
            }
        }
        // Leaves zero slots, so Init or a setter must run again before GetPillDataListBySlot is
        // used.
        myPillDataList.Clear();
    }

    public void Init()
    {
        if (myPillDataList == null)
        {
            myPillDataList = new List<List<PillData>>();
        }

        if (myPillDataList.Count < 6)
        {
            int xx = 6 - myPillDataList.Count;
            for (int i = 0; i < xx; i++)
            {
                myPillDataList.Add(new List<PillData>());
            }
        }
    }

    /// <summary>
    /// Returns the live slot list, or null for a slot outside 1 to 6.
    /// </summary>
    public List<PillData> GetPillDataListBySlot(int slot)
    {
        if (slot > 0 && slot <= 6)
        {
            return myPillDataList[slot - 1];
        }
        return null;
    }
}
