
/// <summary>
/// Holds one cost-rule row of nineteen integer columns. GetDataType supplies an empty instance, and
/// SetValue fills it in place.
/// </summary>
public class CostRuleData : GameData
{
	public CostRuleData ()
	{
	}

	public int costRuleId
	{
		get;
		set;
	}

	public int symbol
	{
		get;
		set;
	}

	public int times
	{
		get;
		set;
	}

	public int recoverDP
	{
		get;
		set;
	}

	public int buySoulForceTimes
	{
		get;
		set;
	}

	public int notFightTimePrice
	{
		get;
		set;
	}

	public int supplement
	{
		get;
		set;
	}

	public int midasTouch
	{
		get;
		set;
	}

	public int eliteInstance
	{
		get;
		set;
	}

	public int mtzzActivity
	{
		get;
		set;
	}

	public int wxfyActivity
	{
		get;
		set;
	}

	public int fwjzActivity
	{
		get;
		set;
	}

	public int wslActivity
	{
		get;
		set;
	}

	public int tdbkActivity
	{
		get;
		set;
	}

	public int plxhActivity
	{
		get;
		set;
	}

	public int enshrinement
	{
		get;
		set;
	}

	public int pvp
	{
		get;
		set;
	}

	public int pvpMarket
	{
		get;
		set;
	}

	public int exchangeCard
	{
		get;
		set;
	}

	public override GameData GetDataType()
	{
		return new CostRuleData ();
	}

	/// <summary>
	/// Every column, including each activity and pvp price, goes through GetInteger, so a column
	/// missing from the table reads as 0 instead of raising an error; that makes a missing column
	/// look the same as a stored zero, and callers cannot tell the two apart from this object
	/// alone.
	/// </summary>
	public override void SetValue(SQLiteQuery qr)
	{
		costRuleId = GetInteger(qr, "costRuleId");
		symbol = GetInteger(qr, "symbol");
		times = GetInteger(qr, "times");
		recoverDP = GetInteger(qr, "recoverDP");
		buySoulForceTimes = GetInteger(qr, "buySoulForceTimes");
		notFightTimePrice = GetInteger(qr, "notFightTimePrice");
		supplement = GetInteger(qr, "supplement");
		midasTouch = GetInteger(qr, "midasTouch");
		eliteInstance = GetInteger(qr, "eliteInstance");
		mtzzActivity = GetInteger(qr, "mtzzActivity");
		wxfyActivity = GetInteger(qr, "wxfyActivity");
		fwjzActivity = GetInteger(qr, "fwjzActivity");
		wslActivity = GetInteger(qr, "wslActivity");
		tdbkActivity = GetInteger(qr, "tdbkActivity");
		plxhActivity = GetInteger(qr, "plxhActivity");
		enshrinement = GetInteger(qr, "enshrinement");
		pvp = GetInteger(qr, "pvp");
		pvpMarket = GetInteger(qr, "pvpMarket");
		exchangeCard = GetInteger(qr, "exchangeCard");
	}
}
