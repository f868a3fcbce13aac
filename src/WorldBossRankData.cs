// Reply of logic.worldBossHandler.getDemageRanking.
public class WorldBossRankData
{
	public WorldBossRankData ()
	{
	}
}
