/*
 * Holds one row with a symbol, a type code and a value, all read as integers; the existing
 * comments give what each type code means for skillId.
 */
using System.Xml.Serialization;

/// <summary>
/// QTE数据.
/// </summary>
public class QteData : GameData 
{
	public QteData ()
	{
	}

	public int symbol 
	{
		get;
		set;
	}

	//类型，1必杀，2暴击
	public int type
	{
		get;
		set;
	}

	//必杀ID或暴击数值
	public int skillId
	{
		get;
		set;
	}

	public override GameData GetDataType ()
	{
		return new QteData ();
	}

	public override void SetValue (SQLiteQuery qr)
	{
		symbol = GetInteger (qr, "symbol");
		type = GetInteger (qr, "type");
		skillId = GetInteger (qr, "skillId");
	}
}
