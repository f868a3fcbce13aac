// Reply of logic.climbTowerHandler.towerRank.
public class TowerRankData
{
	public TowerRankData ()
	{
	}
}
