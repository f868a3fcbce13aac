// Reply of logic.rechargeHandler.createOrder.
public class VipRechargeRequestData
{
	public VipRechargeRequestData ()
	{
	}
}
