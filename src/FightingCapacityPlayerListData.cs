// Reply of logic.playerHandler.getPowerList.
public class FightingCapacityPlayerListData
{
	public FightingCapacityPlayerListData ()
	{
	}
}
