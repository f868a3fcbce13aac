using System.Collections.Generic;

// One monster wave of an instance node (logic.climbTowerHandler.getTowerMonsters).
public class DuplicateMonsterData
{
	public DuplicateMonsterData ()
	{
	}

	// The wave's monsters (Card.monsterId set), each in its slot (Card.slotNo); the battle shows them as the enemy team.
	public List<Card> cards;
}
