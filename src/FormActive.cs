// 阵法激活
public class Form
{
	public Form ()
	{
	}
	
	/// <summary>
	/// Starts with position i holding value i for all six positions; level stays 0.
	/// </summary>
	public Form( int sym, int type )
	{
		this.symbol = sym;
		this.type = type;
		pos1 = 1;
		pos2 = 2;
		pos3 = 3;
		pos4 = 4;
		pos5 = 5;
		pos6 = 6;
	}
	
	public int symbol{ get; set; }
	public int type{ get; set; }
	public int pos1{ get; set; }
	public int pos2{ get; set; }
	public int pos3{ get; set; }
	public int pos4{ get; set; }
	public int pos5{ get; set; }
	public int pos6{ get; set; }
	public int level{ get; set; }
	
	//根据slotNo查找其birthplace（1-6）
	public int getFormPosBySlot( int slotNo )
	{
		// Returns the 1-based position whose value equals slotNo, taking the first match if values
		// repeat, or -1 when none matches. With the default values, slot 4 gives 4.
		int[] formPos = new int[] { pos1, pos2, pos3, pos4, pos5, pos6 };
		for( int i = 0; i < formPos.Length; i++ )
		{
			if( formPos[i] == slotNo )
				return i+1;
		}
		return -1;
	}
	
	//返回阵法的值
	public int getPosVal( int posIndex )
	{
		// An index outside 1 to 6 gives 0 here, and setPosVal ignores it.
		int val = 0;
		switch( posIndex )
		{
		case 1:
			val = pos1;
			break;
		case 2:
			val = pos2;
			break;
		case 3:
			val = pos3;
			break;
		case 4:
			val = pos4;
			break;
		case 5:
			val = pos5;
			break;
		case 6:
			val = pos6;
			break;
		default:
			break;
		}
		return val;
	}
	
	//设置阵法的值
	public void setPosVal( int posIndex, int value )
	{
		switch( posIndex )
		{
		case 1:
			pos1 = value;
			break;
		case 2:
			pos2 = value;
			break;
		case 3:
			pos3 = value;
			break;
		case 4:
			pos4 = value;
			break;
		case 5:
			pos5 = value;
			break;
		case 6:
			pos6 = value;
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Builds a new Form with all nine fields copied, so later changes to the clone's positions do
	/// not affect this Form.
	/// </summary>
	public Form GetClone()
	{
		Form _form = this;
		return new Form() { symbol = _form.symbol, type = _form.type, level = _form.level, pos1 = _form.pos1, pos2=_form.pos2, pos3=_form.pos3, pos4=_form.pos4, pos5=_form.pos5, pos6=_form.pos6 };
	}
}

// 阵法激活返回对象
public class FormActiveRes
{
	//请求处理状态。0处理成功，1消耗不足，2阵法重复，3非法请求',4等级不足
	public int status{ get; set; }
	
	public Form form{ get; set; }
}
