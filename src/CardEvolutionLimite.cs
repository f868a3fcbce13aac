/*
 * Holds one row pairing a talent value with a maxQuality. SetValue reads both as integers, and a
 * missing column gives 0.
 */
using System.Xml.Serialization;


public class CardEvolutionLimite : GameData
{
    public CardEvolutionLimite()
    {
    }

    public int talent
    {
        get;
        set;
    }

    public int maxQuality
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new CardEvolutionLimite();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        talent = GetInteger(qr, "talent");
        maxQuality = GetInteger(qr, "maxQuality");
    }
}
