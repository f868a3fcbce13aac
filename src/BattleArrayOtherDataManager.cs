/*
 * Holds another player's lineup for viewing. Setting otherInfo registers each of that player's
 * treasures with SutraDataManager, and the lookups then search that payload's arrays one element
 * at a time. setPlayer must run after otherInfo is set. It copies the battleArray into a sorted
 * list that GetOtherBattleArray returns, while GetBattleArrayItem still indexes the unsorted
 * array.
 */
using System.Collections.Generic;

public class BattleArrayOtherDataManager
{
	
	/// <summary>
	/// Sorted copy of otherInfo.battleArray, built by setPlayer; it stays null until then.
	/// </summary>
	private List<BattleArrayItem> list;

	private FriendBattleArray _otherInfo;
	
	//method
	public BattleArrayOtherDataManager()
	{
		
	}
	
	private static BattleArrayOtherDataManager instance = null;
	
	public static BattleArrayOtherDataManager GetInstance()
	{
		if (instance == null) {
			instance = new BattleArrayOtherDataManager();
		}
		
		return instance;
	}
	

	public void clearAll()
	{
		if (list != null) {
			list.Clear();
		}
		// Dropping the singleton makes the next GetInstance start with no other-player data.
		instance = null;
	}
	
	/// <summary>
	/// 设置和获取其他玩家的阵型信息
	/// </summary>
	public FriendBattleArray otherInfo 
	{
		get
		{
			return _otherInfo;
		}
		set
		{
			_otherInfo = value;
			// Every treasure in the new payload is passed to AddSutraProp before any lookup reads
			// it.
			for(int i=0;i<_otherInfo.sutras.Length;i++)
			{
				SutraDataManager.GetInstance().AddSutraProp(_otherInfo.sutras[i]);
			}
		}
	}
	
	/// <summary>
	/// 根据法宝id找到相应的法宝对象
	/// </summary>
	/// <returns>The other sutra.</returns>
	/// <param name="sutraId">Sutra identifier.</param>
	public Sutra GetOtherSutra(int sutraId)
	{
		// Returns the first treasure with a matching id, or null.
		for (int i=0; i < otherInfo.sutras.Length; i++) {
			if (sutraId == otherInfo.sutras[i].sutraId) {			
				return otherInfo.sutras[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// 根据武将id找到相应的武将对象
	/// </summary>
	/// <returns>The other card.</returns>
	/// <param name="cardId">Card identifier.</param>
	public Card GetOtherCard(int cardId)
	{
		for (int i=0; i < otherInfo.cards.Length; i++) {
			if (cardId == otherInfo.cards[i].cardId) {			
				return otherInfo.cards[i];
			}
		}
		return null;
	}
	
	
	/// <summary>
	/// 获取单个阵型槽的数据
	/// </summary>
	/// <returns>The battle array item.</returns>
	/// <param name="slotNum">Slot number.</param>
	public BattleArrayItem GetBattleArrayItem(int slotNum)
	{
		// Indexes the payload's array in its received order, not the sorted list.
		if (slotNum >= 0 && slotNum < otherInfo.battleArray.Length) {
			return otherInfo.battleArray[slotNum];
		}
		
		return null;
	}

	public Player GetPlayer()
	{
		return otherInfo.player;
	}


	/// <summary>
	/// 设置阵型里的数组 。并排序
	/// </summary>
	/// <param name="player">Player.</param>
	public void setPlayer(Player player)
	{
		// Without a payload there is nothing to sort, and the player is not stored.
		if (otherInfo == null) {
			return;
		}

		// The copy is sorted so the array itself keeps its original order.
		list = new List<BattleArrayItem> (otherInfo.battleArray);
		//内部加入可能为空的阵型对象
		list.Sort(new CompareBattleArray ());
		otherInfo.player = player;
	}
	

	public List<BattleArrayItem> GetOtherBattleArray(){
		return list;
	}
	
}
