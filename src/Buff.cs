/*
 * Holds one buff row from SQLite. GetDataType hands a loader a fresh empty Buff, and SetValue then
 * copies seven named columns into its properties.
 */
using System.Xml.Serialization;

public class Buff : GameData
{
	public Buff ()
	{
	}
	
	public int symbol
	{
		get;
		set;
	}
	
	public string name
	{
		get;
		set;
	}
	
	public int type
	{
		get;
		set;
	}
	
	public int actionType
	{
		get;
		set;
	}
	
	public int mark
	{
		get;
		set;
	}
	
	public int buffIcon
	{
		get;
		set;
	}
	
	public int changeValue
	{
		get;
		set;
	}
	
	public override GameData GetDataType()
	{
		return new Buff ();
	}
	
	/// <summary>
	/// Columns are read by name through GameData's helpers, so a missing integer column gives 0 and
	/// a missing name gives null rather than an error.
	/// </summary>
	public override void SetValue(SQLiteQuery qr)
	{
		symbol = GetInteger(qr, "symbol");
		name = GetString(qr, "name");
		type = GetInteger(qr, "type");
		actionType = GetInteger(qr, "actionType");
		mark = GetInteger(qr, "mark");
		buffIcon = GetInteger(qr, "buffIcon");
		changeValue = GetInteger(qr, "changeValue");
	}
}
