//玩法提交数据
public class SubmitDataResult
{
	public SubmitDataResult ()
	{
	
	}
	
	
	/// <summary>
	/// Status of the submitted play data, returned with the updated fightingPower.
	/// </summary>
	public int status{ get; set; }

    
	public int fightingPower{ get; set; }
	 
}
