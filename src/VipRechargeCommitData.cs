// Reply of logic.rechargeHandler.commitRecharge.
public class VipRechargeCommitData
{
	public VipRechargeCommitData ()
	{
	}
}
