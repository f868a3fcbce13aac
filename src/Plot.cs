/*
 * Holds one row that places an item, by symbol, at a given sequence position. PlotCompare orders
 * these rows by that sequence.
 */
using System.Xml.Serialization;

public class Plot : GameData
{
	public Plot ()
	{
	}

	public int symbol
    {
        get;
        set;
    }

    public int ploatAtomSymbol
    {
        get;
        set;
    }

    /// <summary>
    /// The only field PlotCompare looks at, so rows that share a sequence compare as equal and keep
    /// no set order under an unstable sort.
    /// </summary>
    public int sequence
    {
        get;
        set;
    }

    public override GameData GetDataType()
    {
        return new Plot ();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        symbol = GetInteger (qr, "symbol");
        ploatAtomSymbol = GetInteger (qr, "ploatAtomSymbol");
        sequence = GetInteger(qr, "sequence");
    }
}
