using System.Collections.Generic;

/// <summary>
/// Sutra template row, and at the same time a player's sutra (sutraId and isInBattleArray come
/// from the server and the lineup). part is read from a column holding part ids joined by '|'
/// (1 weapon, 2 armor, 3 assist).
/// </summary>
public class Sutra : GameData
{
    public int symbol { get; set; }
    public int sutraId { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public string source { get; set; }
    public int quality { get; set; }
    public int level { get; set; }
    public int starLevel { get; set; }
    public int[] part { get; set; }
    public int blood { get; set; }
    public int atk { get; set; }
    public int phyDef { get; set; }
    public int magicDef { get; set; }
    public double hitRate { get; set; }
    public double dodgeRate { get; set; }
    public double critRate { get; set; }
    public int critMultiple { get; set; }
    public int opposeCrit { get; set; }
    public bool isInBattleArray { get; set; }

    /// <summary>
    /// The table row of this sutra's symbol, looked up on every read.
    /// </summary>
    public Sutra SutraBaseData
    {
        get { return SQLiteDataManager.GetInstance().GetSutraBySymbol(symbol); }
    }

    /// <summary>
    /// The icon is named by the symbol.
    /// </summary>
    public int GetResId()
    {
        return symbol;
    }

    /// <summary>
    /// Copies the player-side values of the given sutra (id, level, stars and stats).
    /// </summary>
    public void setSutraInfo(Sutra sutra)
    {
        sutraId = sutra.sutraId;
        symbol = sutra.symbol;
        quality = sutra.quality;
        level = sutra.level;
        starLevel = sutra.starLevel;
        part = sutra.part;
        blood = sutra.blood;
        atk = sutra.atk;
        phyDef = sutra.phyDef;
        magicDef = sutra.magicDef;
        hitRate = sutra.hitRate;
        dodgeRate = sutra.dodgeRate;
        critRate = sutra.critRate;
        critMultiple = sutra.critMultiple;
        opposeCrit = sutra.opposeCrit;
    }

    public static string GetSutraPartName(int part)
    {
        switch (part)
        {
            case 1:
                return "武器";
            case 2:
                return "防具";
            case 3:
                return "辅助";
        }
        return string.Empty;
    }

    /// <summary>
    /// One "title +value" line per stat that is not 0, in the order of PropString.PROP_TITLE.
    /// card is not used.
    /// </summary>
    public static List<string> GetBattlePropertyStrings(Sutra sutra, Card card)
    {
        double[] values = { sutra.blood, sutra.atk, sutra.phyDef, sutra.magicDef, sutra.hitRate, sutra.dodgeRate, sutra.critRate, sutra.critMultiple, sutra.opposeCrit };
        List<string> result = new List<string>();
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] != 0)
            {
                result.Add(CNString.PropString.PROP_TITLE[i] + " +" + values[i]);
            }
        }
        return result;
    }

    public override GameData GetDataType()
    {
        return new Sutra();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger(qr, "symbol");
        name = GetString(qr, "name");
        description = GetString(qr, "description");
        source = GetString(qr, "source");
        quality = GetInteger(qr, "quality");
        level = GetInteger(qr, "level");
        starLevel = GetInteger(qr, "starLevel");
        part = GetInts(qr, "part");
        blood = GetInteger(qr, "blood");
        atk = GetInteger(qr, "atk");
        phyDef = GetInteger(qr, "phyDef");
        magicDef = GetInteger(qr, "magicDef");
        hitRate = GetDouble(qr, "hitRate");
        dodgeRate = GetDouble(qr, "dodgeRate");
        critRate = GetDouble(qr, "critRate");
        critMultiple = GetInteger(qr, "critMultiple");
        opposeCrit = GetInteger(qr, "opposeCrit");
    }
}
