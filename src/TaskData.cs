/// <summary>
/// Task template row.
/// </summary>
public class TaskData : GameData
{
    public int symbol { get; set; }
    public int taskType { get; set; }
    public int soulPower { get; set; }
    public int soulStone { get; set; }

    /// <summary>
    /// Returns a new, empty TaskData rather than a copy.
    /// </summary>
    public override GameData GetDataType()
    {
        return new TaskData();
    }

    /// <summary>
    /// Reads symbol, taskType, soulPower and soulStone under the same column names, so renaming a
    /// property needs its column string changed too.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        taskType = GetInteger(qr, "taskType");
        soulPower = GetInteger(qr, "soulPower");
        soulStone = GetInteger(qr, "soulStone");
    }
}
