/*
 * Holds one player-level row: the exp figure and the limits and grants tied to that level. All
 * seven columns are read as integers.
 */
using System.Xml.Serialization;

public class PlayerUpgradeRule : GameData
{
	public PlayerUpgradeRule ()
	{
	}

	public int symbol
    {
        get;
        set;
    }

    public int level
    {
        get;
        set;
    }

    public int exp
    {
        get;
        set;
    }

    public int maxBoy
    {
        get;
        set;
    }

    public int maxDP
    {
        get;
        set;
    }

    public int giveDP
    {
        get;
        set;
    }

    public int lingqiSkill
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new PlayerUpgradeRule ();
    }

    /// <summary>
    /// Each value is looked up by column name, so a table without maxBoy or lingqiSkill still
    /// loads, with those properties left at 0.
    /// </summary>
    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger (qr, "symbol");
        level = GetInteger (qr, "level");
        exp = GetInteger (qr, "exp");
        maxBoy = GetInteger(qr, "maxBoy");
        maxDP = GetInteger (qr, "maxDP");
        giveDP = GetInteger (qr, "giveDP");
        lingqiSkill = GetInteger(qr, "lingqiSkill");
    }
}
