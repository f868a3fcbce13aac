// One goods item of logic.factionHandler.getMemberGoods.
public class FactionEnshrinementData
{
	public FactionEnshrinementData ()
	{
	}
}
