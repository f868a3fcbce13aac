/*
 * Records the last pushed task completion and answers whether achievement or daily reward tips
 * should show. ReceiveTaskPushData looks up the pushed symbol in the SQLite task table and stores
 * the symbol and its type. For daily tasks it also adds the task's soulPower and soulStone to the
 * player and copies the pushed score. isAchievementTip reads the stored pair until ResetTaskFlag
 * zeroes it.
 */
using UnityEngine;
/**
 * 任务类型
 */
public class TaskType
{
	/** * 成就 */
	public const int ACHIEVEMENT = 1;
	/** * 每日 */
	public const int EVERYDAY = 2;
}

public class TaskDataManager
{
    public static TaskDataManager instance;

    private int taskSymbol;
    //任务类型
    private int taskType;

	public TaskDataManager()
	{
	}
	
	#region 获取单例
	public static TaskDataManager GetInstance()
	{
		if (instance == null)
		{
			instance = new TaskDataManager();
		}
		return instance;
	}
	#endregion

    public void RegisterTaskPushData()
    {
        NetManager.TaskDataReq.GetInstance().RegisterReceiveMsg(ReceiveTaskPushData);
    }

    private void ReceiveTaskPushData(EventBase eb)
    {
        object e = eb.eventValue;
        if (e != null)
        {
            CommonResult<TaskPushData> result = (CommonResult<TaskPushData>)e;
            if (result == null) { return; }
            // A symbol of 0 or less leaves the stored flag as it was. The table lookup result is
            // dereferenced without a check.
            if (result.data.symbol > 0)
            {
                taskSymbol = result.data.symbol;
                TaskData data = SQLiteDataManager.GetInstance().GetTaskDataBySymbol(taskSymbol);
                taskType = data.taskType;
                if (taskType == (int)TaskType.EVERYDAY)
                {
                    PlayerDataManager.GetInstance().GetPlayerInfo().soulPower += data.soulPower;
                    PlayerDataManager.GetInstance().GetPlayerInfo().soulStone += data.soulStone;
                    PlayerDataManager.GetInstance().GetTaskAwardData().score = result.data.score;
                }
            }
        }
    }

    #region 判断玩家完成情况
    public bool isAchievementTip()
    {
        if (taskSymbol > 0 && taskType == (int)TaskType.ACHIEVEMENT)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each threshold is checked against its gift flag: 100 with gift3, 60 with gift2, 10 with
    /// gift1. Example: score 65 with gift1 = 1 and gift2 = 0 gives true. Score 65 with both at 1
    /// gives false, since 65 is below 100.
    /// </summary>
    public bool isEverydayTip()
    {
        int score = PlayerDataManager.GetInstance().GetTaskAwardData().score;
        if (score >= 100 && PlayerDataManager.GetInstance().GetTaskAwardData().gift3 != 1)
        {
            return true;
        }
        if (score >= 60 && PlayerDataManager.GetInstance().GetTaskAwardData().gift2 != 1)
        {
            return true;
        }
        if (score >= 10 && PlayerDataManager.GetInstance().GetTaskAwardData().gift1 != 1)
        {
            return true;
        }
        return false;
    }
    #endregion

    /**
     * 标记变更
     */
    public void ResetTaskFlag()
    {
        // Clears both values so isAchievementTip reports false until the next qualifying push.
        taskSymbol = 0;
        taskType = 0;
    }
}
