/// <summary>
/// Reply to a formation upgrade: status, resulting level and fighting power.
/// </summary>
public class FormUpgradeRes
{
	public FormUpgradeRes ()
	{
	}
	
	public int status{ get; set; }
	public int level{ get; set; }
	public int fightingPower{ get; set; }
}
