/*
 * Holds one online gift row; SetValue copies the id, seconds and giftId integer columns from a
 * query result.
 */
using UnityEngine;

public class OnLineGiftData : GameData
{
    public int id { get; set; }
    public int seconds { get; set; }
    public int giftId { get; set; }

    public override GameData GetDataType()
    {
        return new OnLineGiftData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        id = GetInteger(qr, "id");
        seconds = GetInteger(qr, "seconds");
        giftId = GetInteger(qr, "giftId");
    }
}
