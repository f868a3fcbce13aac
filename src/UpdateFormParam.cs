/** 变更阵法信息 */
public class UpdateFormParam
{
	/// <summary>
	/// Pairs a player id with the Form to store, keeping a reference to the caller's Form object.
	/// </summary>
	public UpdateFormParam ( int playerIdVal, Form formVal )
	{
		playerId = playerIdVal;
		form = formVal;
	}
	
	
	public int playerId{ get; set; }
	public Form form{ get; set; }
}
