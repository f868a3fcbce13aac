/// <summary>
/// Sweep outcome: one SettleAccount per battle, upgrade gifts and player.
/// </summary>
public class SweepResult
{
	public  SweepResult ()
	{
	}
	
	public SettleAccount[] battleResults{ get; set; }
	public BoxGiftData[] upgradeGifts{ get; set; }
	
	public Player player{ get; set; }
}
