/// <summary>
/// 数据库数据类
/// </summary>
public class DataBase
{
	/// <summary>
	/// name is an int here, unlike Card.name, which is a string.
	/// </summary>
	public int name;
	public int level, resourceId;
	/// <summary>
	/// Separate from the lowercase resourceId field above; setting one does not change the other.
	/// </summary>
	public int ResourceId;
	public string source;
	public int vocation;
	
	public int id{ get; set; }//数据编号
	public int mark{ get; set; }//标记
	public int quality{ get; set; }//品阶
	public int symbol{ get; set; }//标记编号
}
