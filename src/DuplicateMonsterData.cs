// One monster wave of an instance node (logic.climbTowerHandler.getTowerMonsters).
public class DuplicateMonsterData
{
	public DuplicateMonsterData ()
	{
	}
}
