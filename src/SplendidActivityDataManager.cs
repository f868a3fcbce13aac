/*
 * Keeps the timed activity data built from two server sources: a static config of open rules and
 * award tiers, and the player's open records. RequestConfig asks for the config once and
 * SetSplendidConfig stores it. The config must be stored before SetSplendidInfo,
 * GetSplendidNeedShow, the rule lookup and the award lookups run, because they read the config
 * lists without a null check. SetSplendidInfo keeps only records whose type has an open rule, in
 * rule order, and reconciles award tier statuses for type 14 records. A change there is reported
 * to PlayerDataManager, and pushed status updates take the same path after RegisterPushData.
 */
using System.Collections.Generic;
using System;

/**
 * 炫炫限时活动管理器
 * */
public class SplendidActivityDataManager
{

    /**返回的是两个接口合并之后的最终数据*/
    private SplendidOpenInfo splendidInfo = new SplendidOpenInfo();

    /**炫炫限时服务器配置数据*/
    private List<SplendidOpenRuleData> splendidOpenRuleList;

    /**炫炫限时子类型奖励配置数据*/
    private List<SplendidAwardData> splendidAwardDataList;

    public SplendidActivityDataManager()
    {

    }

    #region 获取单例
    private static SplendidActivityDataManager instance = null;
    public static SplendidActivityDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SplendidActivityDataManager();
        }
        return instance;
    }
    #endregion

    #region 网络数据请求

    /// <summary>
    /// Copies time and replaces openItem with the filtered and ordered list built from
    /// info.openItem.
    /// </summary>
    public void SetSplendidInfo(SplendidOpenInfo info)
    {
        splendidInfo.time = info.time;
        splendidInfo.openItem = SortOpenSplendid(info.openItem);
    }

    /// <summary>
    /// Output order follows the sorted rules, not the input. For each rule, the first record of the
    /// same type is taken, and records whose type has no rule are dropped. Example: rules sorted as
    /// [5, 14] and records [14, 5, 7] give [5, 14], and 7 is dropped.
    /// </summary>
    public List<SplendidRecord> SortOpenSplendid(List<SplendidRecord> recordList)
    {
        List<SplendidOpenRuleData> temp = splendidOpenRuleList;
        // temp refers to the same list as splendidOpenRuleList, so this sort reorders the stored
        // config in place.
        temp.Sort(new SplendidOpenRuleCompare());
        List<SplendidRecord> result = new List<SplendidRecord>();
        for (int i = 0; i < temp.Count; i++)
        {
            for (int j = 0; j < recordList.Count; j++)
            {
                if (temp[i].type == recordList[j].type)
                {
                    result.Add(recordList[j]);
                    // Only type 14 records get their award statuses reconciled, at the moment they
                    // are added.
                    if (recordList[j].type == 14)
                    {
                        UpdateSplendidRecordStatus(recordList[j]);
                    }
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Mutates record.awardIds in place. Status 3 means already received. Status 2 drops to 1 when
    /// condition falls below the tier. A tier whose condition is met and that has no entry of
    /// status 2 or 3 is appended as 2.
    /// </summary>
    public void UpdateSplendidRecordStatus(SplendidRecord record)
    {
        // A null record changes nothing and pushes no status.
        if (record == null) { return; }
        /**炫炫服务器需要返回的已领取的奖励条数列表，其中每条数据对应的是id和状态*/
        List<SplendidSingleRecord> recordAwardList = record.awardIds;
        /**配表中配置的该类型下的所有的奖励*/
        List<SplendidAwardData> splendidAwardDataList = GetSplendidAwardDataByType(record.type);
       /**在领取条件有变化时，服务器端数据是否已经改变*/
        bool awardDataChanged = false;
        // Tiers come from GetSplendidAwardDataByType, sorted by the award comparer, and each tier
        // is checked against every awardIds entry with the same id.
        for (int i = 0; i < splendidAwardDataList.Count; i++)
        {
            bool received = false;
            for (int j = 0; j < recordAwardList.Count; j++)
            {
                if (recordAwardList[j].id == splendidAwardDataList[i].id && recordAwardList[j].status == 3)
                {
                    received = true;　//服务器端返回的已领取的列表里已有这一条数据
                    break;
                }
                else if (recordAwardList[j].id == splendidAwardDataList[i].id&&recordAwardList[j].status==2 && record.condition < splendidAwardDataList[i].condition)
                {
                    /****已领取但是目前不具备领取资格
                     * 策划定的是：若已领取但是目前不具备领取资格，则该档奖项已领取状态为false 
                     */
                    recordAwardList[j].status = 1;
                }
                else if (recordAwardList[j].id == splendidAwardDataList[i].id && recordAwardList[j].status == 2)
                {
                    received = true;
                }
            }
            // A tier just downgraded from 2 to 1 has a condition above record.condition, so it is
            // not re-added in the same pass. Example: condition 50 with tiers at 30 and 80, both
            // entered as 2: the tier at 30 stays received, and the tier at 80 becomes 1 and is not
            // appended. An entry already at status 1 does not count as received, so a met tier
            // holding only such an entry gets a new status 2 entry.
            if (!received && record.condition >= splendidAwardDataList[i].condition)
            {
                SplendidSingleRecord singleRecord = new SplendidSingleRecord();
                singleRecord.id = splendidAwardDataList[i].id;
                singleRecord.status = 2;
                awardDataChanged = true;
                recordAwardList.Add(singleRecord);
            }
        }

        // Only an appended entry sets the flag. A 2-to-1 downgrade alone reports nothing.
        if (awardDataChanged)
        {
            SplendidStatus splendidStatus = new SplendidStatus();
            splendidStatus.type = record.type;
            splendidStatus.status = 1;
            PlayerDataManager.GetInstance().SetSplendidStatus(splendidStatus);
        }
    }

    /**
     * 扣除任务条件
     */
    public void reduceXianYuLeftNum(int type, int awardId)
    {
        //只有请求限时钻的是扣
        if (type != 14) return;

        // The record is the live object inside splendidInfo, so a later UpdateSplendidRecordStatus
        // sees the reduced condition. Example: condition 120 minus a tier condition of 100 leaves
        // 20. If either lookup fails, nothing changes.
        SplendidRecord record = GetSplendidRecordByType(type);
        SplendidAwardData splendidAwardData = GetSplendidAwardDataByType(type, awardId);
        if (record != null && splendidAwardData != null)
        {
            record.condition -= splendidAwardData.condition;//扣除任务条件
        }
    }


    /**
    * 获取炫炫限时数据
    */
    public SplendidOpenInfo GetSplendidInfo()
    {
        return splendidInfo;
    }

    public SplendidRecord GetSplendidRecordByType(int type)
    {
        // The first record of the type in openItem wins; null when there is none.
        for (int i = 0; i < splendidInfo.openItem.Count; i++)
        {
            SplendidRecord record = splendidInfo.openItem[i];
            if (record.type == type)
            {
                return record;
            }
        }
        return null;
    }

    public SplendidSingleRecord GetSplendidSingleRecord(int type,int awardId)
    {
        SplendidSingleRecord singleRecord = null;
        // The record lookup is dereferenced directly, so the type must be present in openItem. The
        // loop does not stop at a match, so the last entry with awardId is returned.
        List<SplendidSingleRecord> list = GetSplendidRecordByType(type).awardIds;
        for (int i = 0; i < list.Count;i++)
        {
            if (list[i].id == awardId)
            {
                singleRecord = list[i];
            }
        }
        return singleRecord;
    }

    /**注册炫炫限时活动状态推送数据监听*/
    public void RegisterPushData()
    {
        NetManager.SplendidActivityDataReq.GetInstance().registerSplendidReceiveStatus(ReceiveSplendidMsg);
    }


    private void ReceiveSplendidMsg(EventBase eb)
    {
        object e = eb.eventValue;
        if (e == null) { return; }
        // The payload is cast to a list of type and status pairs. A null list ends the handler,
        // and each pair is forwarded in order.
        CommonResult<List<SplendidStatus>> result = (CommonResult<List<SplendidStatus>>)e;
        if (result.data == null) { return; }
        for (int i = 0; i < result.data.Count; i++)
        {
            PlayerDataManager.GetInstance().SetSplendidStatus(result.data[i].type, result.data[i].status);
        }
    }
    #endregion

    #region 配置数据请求

    /**请求配置的静态数据*/
    public void RequestConfig()
    {
        // A request is sent only while either list is missing, so calls made after a stored config
        // send nothing.
        if (splendidOpenRuleList == null || splendidAwardDataList == null)
        {
            NetManager.SplendidActivityDataReq.GetInstance().GetSplendidConfig(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, SetSplendidConfig);
        }
    }

    /**保存后台返回的配置数据*/
    public void SetSplendidConfig(EventBase eb)
    {
        object e = eb.eventValue;
        if (e != null)
        {
            // Both lists are replaced from the same result. A null eventValue keeps the current
            // lists, so RequestConfig asks again later if nothing has been stored.
            CommonResult<SplendidConfig> result = (CommonResult<SplendidConfig>)e;
            splendidOpenRuleList = result.data.openRule;
            splendidAwardDataList = result.data.award;
        }
    }

    //获取需要显示的列表
    public List<SplendidOpenRuleData> GetSplendidNeedShow(DateTime today)
    {
        // Keeps rules with showclient 1 or 2 whose show time is strictly before today and whose
        // end time is strictly after it. Example: a rule shown yesterday and ending tomorrow is
        // kept, and one ending exactly at today is not. Matches are sorted with the rule comparer.
        List<SplendidOpenRuleData> result = new List<SplendidOpenRuleData>();
        for (int i = 0; i < splendidOpenRuleList.Count; i++)
        {
            SplendidOpenRuleData data = splendidOpenRuleList[i];/**类型为1或2表示前台要显示的*/
            if (data.showclient == 1 || data.showclient == 2)
            {
                if (data.GetShowTime().CompareTo(today) < 0)//showTime在today之前
                {
                    if (data.GetEndTime().CompareTo(today) > 0)
                    {
                        result.Add(splendidOpenRuleList[i]);
                    }
                }
            }
        }
        if (result.Count > 0)
        {
            result.Sort(new SplendidOpenRuleCompare());//排序
        }
        return result;
    }

    public SplendidOpenRuleData GetSplendidOpenRuleByType(int type)
    {
        // Returns the first rule with the type, or null.
        for (int i = 0; i < splendidOpenRuleList.Count; i++)
        {
            if (splendidOpenRuleList[i].type == type)
            {
                return splendidOpenRuleList[i];
            }
        }
        return null;
    }

    public List<SplendidAwardData> GetSplendidAwardDataByType(int type)
    {
        // Builds a new list, so sorting it leaves splendidAwardDataList in its order. It is empty
        // when the type has no tiers.
        List<SplendidAwardData> result = new List<SplendidAwardData>();
        for (int i = 0; i < splendidAwardDataList.Count; i++)
        {
            if (splendidAwardDataList[i].type == type)
            {
                result.Add(splendidAwardDataList[i]);
            }
        }
        if (result.Count > 0)
        {
            result.Sort(new SplendidAwardDataCompare());
        }
        return result;
    }

    public SplendidAwardData GetSplendidAwardDataByType(int type, int awardId)
    {
        // Returns the first tier matching both type and id, or null.
        SplendidAwardData data = null;
        for (int i = 0; i < splendidAwardDataList.Count; i++)
        {
            if (splendidAwardDataList[i].type == type && splendidAwardDataList[i].id == awardId)
            {
                data = splendidAwardDataList[i];
                break;
            }
        }
        return data;
    }
    #endregion
}
