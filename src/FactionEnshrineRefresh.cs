// Reply of logic.factionHandler.refreshPlayerGoods.
public class FactionEnshrineRefresh
{
	public FactionEnshrineRefresh ()
	{
	}
}
