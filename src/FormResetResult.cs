/// <summary>
/// Reply holders for a formation reset: a status, plus new base effects, the formation symbol and
/// soulPower.
/// </summary>
public class FormResetData
{
	public FormResetData ()
	{
	}
	
	public BaseEffect[] baseEffect{ get; set; }
	public int formSymbol{ get; set; }
	public int soulPower{ get; set; }
}

public class FormResetResult
{
	public FormResetResult ()
	{
		
	}
	
	public int status{ get; set; }
	public FormResetData backObj{ get; set; }
}
