/*
 * Defines the status codes used by Card's XianYuan checks and a table row holding a mark id with
 * four attribute and quality pairs. SetValue reads the eight flat columns into private properties
 * and then rebuilds the public attr and quality lists in column order. Index 0 holds attr1 and
 * quality1, and index 3 holds attr4 and quality4.
 */
using System.Collections.Generic;

/**
 * 判断卡牌是否合法
 */
public class ValideType
{
    /// <summary>
    /// Invalide is 0 and Valide is 1, so Card can combine checks with &amp;=. QualityValide (3) is
    /// assigned only after those checks.
    /// </summary>
    public const int Invalide = 0;
    public const int Valide = 1;
    public const int QualityValide = 3;
}

/// <summary>
/// 属性加成数据类型
/// 与sqlite同名
/// </summary>
public class CardAttrAddData: GameData
{
	/// <summary>
	/// A new instance already has four zero entries in each list, so indexes 0 to 3 can be read
	/// before SetValue runs.
	/// </summary>
	public CardAttrAddData()
	{
		attr = new List<int>();
		quality = new List<int>();
		for( int i = 0; i < 4; i++ )
		{
			attr.Add( 0 );
			quality.Add( 0 );
		}
	}
	
	/// <summary>
	/// 卡牌编号
	/// </summary>
    public int markId{ get; set; }	
	
	/// <summary>
	/// 提升属性
	/// </summary>
    public List<int> attr{ get; set; }	
	
	/// <summary>
	/// 提升属性品阶
	/// </summary>
    public List<int> quality{ get; set; }
	
	private int attr1{ get; set; }
	private int quality1{ get; set; }
	private int attr2{ get; set; }
	private int quality2{ get; set; }
	private int attr3{ get; set; }
	private int quality3{ get; set; }
	private int attr4{ get; set; }
	private int quality4{ get; set; }
	
    public override GameData GetDataType()
    {
        return new CardAttrAddData();
    }

    public override void SetValue(SQLiteQuery qr)
    {
        markId = GetInteger(qr, "markId");
        attr1 = GetInteger(qr, "attr1");
        quality1 = GetInteger(qr, "quality1");
        attr2 = GetInteger(qr, "attr2");
        quality2 = GetInteger(qr, "quality2");
        attr3 = GetInteger(qr, "attr3");
        quality3 = GetInteger(qr, "quality3");
        attr4 = GetInteger(qr, "attr4");
        quality4 = GetInteger(qr, "quality4");
		// New lists replace the ones made in the constructor instead of being appended to.
		attr = new List<int>();
		attr.Add( attr1 );
		attr.Add( attr2 );
		attr.Add( attr3 );
		attr.Add( attr4 );
		
		
		quality = new List<int>();
		quality.Add( quality1 );
		quality.Add( quality2 );
		quality.Add( quality3 );
		quality.Add( quality4 );
    }
	
}
