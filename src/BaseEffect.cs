//阵法或者官衔的基础属性对象
public class BaseEffect
{
	public BaseEffect ()
	{
			
	}
	
	public int type{ get; set; }
	public double baseValue{ get; set; }
	
	//将type转换成具体类型
	public static string TransformBaseEffectType( int effectType )
	{
		// Codes 0 to 8 map to a label. Any other code returns null, which the concatenation in
		// GetBaseEffectDescription shows as nothing before the "+".
		string stringType = null;
		switch( effectType )
		{
		case 0:
			stringType = "精血";
			break;
		case 1:
			stringType = "攻击";
			break;
		case 2:
			stringType = "武防";
			break;
		case 3:
			stringType = "法防";
			break;
		case 4:
			stringType = "命中";
			break;
		case 5:
			stringType = "闪避";
			break;
		case 6:
			stringType = "暴击";
			break;
		case 7:
			stringType = "穿透";
			break;
		case 8:
			stringType = "法盾";
			break;
		default:
			break;
		}
		return stringType;
	}
	
	public string GetBaseEffectDescription()
	{
		string baseEffectDescription = null;
		// Values below 1, including 0 and negatives, are treated as fractions and shown as
		// percentages. So 0.25 shows as "+25%", while 20 shows as "+20".
		if( baseValue < 1 )
		{
			baseEffectDescription = TransformBaseEffectType( type ) + "+" + (baseValue*100).ToString()  + "%";
		}
		else
		{
			baseEffectDescription = TransformBaseEffectType( type ) + "+" + baseValue.ToString();
		}
		return baseEffectDescription;
	}
}
