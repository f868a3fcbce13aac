/*
 * Holds the player's faction-battle data and a replaceable list of battle areas that can be
 * searched by symbol.
 */
using System.Collections.Generic;



/// <summary>
/// 帮派战管理类
/// </summary>
public class FactionDataManager
{
	//单例
	private static FactionDataManager instance = null;
	/// <summary>
	/// 获取单向
	/// </summary>
	public static FactionDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new FactionDataManager ();
		}
		return instance;
	}

	public void ClearAll ()
	{
		// The data is replaced before the instance is dropped, so code still holding the old
		// manager sees an empty FactionData.
		playerFactionData = new FactionData ();
		instance = null;
	}

	/// <summary>
	/// Starts at -1, and nothing in this class changes it.
	/// </summary>
	public int lastArea = -1;

	private FactionData playerFactionData = new FactionData ();
	private List<FactionBattleAreaData> factionBattleAreaData = new List<FactionBattleAreaData> ();

	/// <summary>
	/// 获取玩家帮派战数据
	/// </summary>
	public FactionData GetFactionData ()
	{
		return playerFactionData;
	}

	public void SetFactionData (FactionData factionData)
	{
		// Stores the caller's reference as given.
		playerFactionData = factionData;
	}

	public FactionBattleAreaData GetAreaData (int symbol)
	{
		// Returns the first area with a matching symbol, or null if there is none.
		for (int i = 0; i < factionBattleAreaData.Count; i++) {
			if (factionBattleAreaData [i].symbol == symbol) {
				return factionBattleAreaData [i];
			}
		}

		return null;
	}

	public void SetAreaData ( List<FactionBattleAreaData> areaData)
	{
		// Replaces the list reference; a null list would make GetAreaData throw.
		factionBattleAreaData = areaData;
	}

}
