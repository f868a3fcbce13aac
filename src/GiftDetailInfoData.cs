// One item of a gift as shown by GiftIconComponent (built by SQLiteDataManager.GetAllGiftDetailData).
public class GiftDetailInfoData
{
	public GiftDetailInfoData ()
	{
	}

	public int symbol;
	public string name;
	public string desc;
	public int mark;
	public int quality;
	public int propType;
	public int type;
	public int num;
}
