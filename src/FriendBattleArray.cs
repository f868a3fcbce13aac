/*
 * Holds one friend's player record with that array's slots, cards, sutras and pill list.
 */
using System.Collections.Generic;

// A friend's battle array (logic.friendHandler.getFriendBattleArray).
public class FriendBattleArray
{
	public FriendBattleArray ()
	{
	}

	public Player player;
	public BattleArrayItem[] battleArray;
	public Card[] cards;
	public Sutra[] sutras;
	public List<PillData> pills;
}
