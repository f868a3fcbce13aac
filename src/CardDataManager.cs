/*
 * Keeps the player's card package as a lazily created list of Card entries, plus a cached count of
 * entries per symbol. Cards added through AddCardInPackage are stored one entry per copy with
 * count 1, while the ExpCard methods keep one stacked entry whose count grows and shrinks. Most
 * mutating methods set isNeedCalPile, so PileCardsInfo recomputes its counts on the next read.
 * Query methods copy and filter the list, sort it with CardCompare and sometimes reverse it.
 * Several methods read base card data from SQLiteDataManager, and adding or setting a card records
 * its symbol in PlayerDataManager.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 卡牌整堆信息
/// </summary>
public class CardPile
{
	public int cardId;
	public int symbol;
	public int total;
}

/// <summary>
/// 卡牌本地管理类
/// </summary>
public class CardDataManager
{
	
	/// <summary>
	/// Created on the first GetInstance call; ClearAll resets it to null, so the next call builds a
	/// fresh, empty manager.
	/// </summary>
	private static CardDataManager instance = null;
	
	public static CardDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new CardDataManager ();
		}
		return instance;
	}
	
	public void ClearAll ()
	{
		if (playerCards != null) {
			playerCards.Clear ();
		}
		instance = null;
	}
	
	/// <summary>
	/// This stays null until AddCardInPackage, AddCardsInPackage or SetPackageCards runs, and most
	/// query methods dereference it directly.
	/// </summary>
	private List<Card> playerCards {
		get;
		set;
	}
	
	//背包卡牌堆信息
	private Dictionary<int,int> mPileCards = new Dictionary<int, int> ();
	private bool isNeedCalPile = true;
	public Dictionary<int,int> PileCardsInfo {
		get {
			// The cache counts entries, not their count field: three count-1 copies of symbol 12
			// give {12: 3}, while one stacked entry with count 40 gives {12: 1}. Changing a Card's
			// fields elsewhere does not mark the cache stale.
			if (isNeedCalPile) {
				CalculatePileInfo (playerCards, mPileCards);
				isNeedCalPile = false;
			}
			return mPileCards;
		}
	}
	
	public Card GetCardBySymbol (int cardSymbol)
	{
		// Returns the first entry with that symbol, or null if there is none. When a card is
		// stored as several copies, this is just one of them.
		Card result = playerCards.Find (obj => obj.symbol == cardSymbol);
		return result;
	}
	
	public Card GetCardById (int cardId)
	{
		// A non-positive id is treated as absent without searching the package.
		if (cardId <= 0) {
			return null;
		}
		Card result = playerCards.Find (obj => obj.cardId == cardId);
		return result;
	}
	
	public List<Card> GetCardsExcludeBattleArray (bool isDescSort)
	{
		List<Card> result = new List<Card> (playerCards);
		// The loop runs backwards so that RemoveAt does not shift elements not yet visited. The
		// copy starts with the same length as playerCards, so the indexes line up.
		for (int i = playerCards.Count - 1; i >= 0; --i) {
			if (result [i].isInBattleArray > 0) {
				result.RemoveAt (i);
			}
		}
		// A true isDescSort returns the comparer's order, and false returns it reversed.
		result.Sort (new CardCompare ());
		
		if (!isDescSort) {
			result.Reverse ();
		}
		return result;
	}
	
	public List<Card> GetCardsExcludeItself (Card _card)
	{
		List<Card> result = new List<Card> (playerCards);
		if (_card != null) {
			result.RemoveAll (obj => obj.cardId == _card.cardId);
		}
		result.Sort (new CardCompare ());
		return result;
	}
	
	/// <summary>
	/// When a list is passed in, it is filtered in place and returned, so the caller's list loses
	/// its vocation-5 entries; with null, a copy of the package is filtered instead.
	/// </summary>
	public List<Card> GetCardsExcludeExp (List<Card> cards = null)
	{
		List<Card> result = cards;
		if (result == null) {
			result = new List<Card> (playerCards);
		}
		result.RemoveAll (obj => obj.vocation == 5);
		return result;
	}
	
	public List<Card> GetCards2BeWasted (Card card2LevelUp, bool isAutoUpgrade = false)
	{
		// Starts from the cards outside the battle array, in the comparer's order, and the final
		// reverse returns the opposite of that order.
		List<Card> result = GetCardsExcludeBattleArray (true);
		if (card2LevelUp != null) {
			result.RemoveAll (obj => obj.cardId == card2LevelUp.cardId);
			// The quality filters run only when card2LevelUp is non-null. They drop cards whose
			// getQuality value is 4, 5 or 6, unless the card's vocation is 5.
			if (isAutoUpgrade) {
				result.RemoveAll (obj => {
					int quality = GameUtils.getQuality (obj.quality);
					return quality == 4 && obj.vocation != 5;
				});
				result.RemoveAll (obj => {
					int quality = GameUtils.getQuality (obj.quality);
					return quality == 5 && obj.vocation != 5;
				});
				result.RemoveAll (obj => {
					int quality = GameUtils.getQuality (obj.quality);
					return quality == 6 && obj.vocation != 5;
				});
			}
		}
		result.Sort (new CardCompare ());
		result.Reverse ();
		return result;
	}
	
	public List<Card> GetCards2LevelUp (List<Card> cards2BeWasted, Card _card)
	{
		List<Card> result = GetCardsExcludeExp (null);
		if (cards2BeWasted != null) {
			// Contains uses Card's Equals, which is reference equality unless Card overrides it.
			result.RemoveAll (obj => cards2BeWasted.Contains (obj));
		}
		if (_card != null) {
			result.RemoveAll (obj => obj.cardId == _card.cardId);
		}
		result.Sort (new CardCompare ());
		return result;
	}
	
	public List<Card> GetPackageCardsByDescend (bool isDescend = true)
	{
		// Sorts, and may reverse, the stored package list itself, so the stored order changes and
		// the caller gets that same list, not a copy.
		playerCards.Sort (new CardCompare ());
		if (!isDescend) {
			playerCards.Reverse ();
		}
		return playerCards;
	}

	public Card GetBasicCardObject (Card _card)
	{
		if (_card != null) {
			// Returns a new Card built from the base data for the symbol, not the instance that
			// was passed in.
			CardBaseData temp = SQLiteDataManager.GetInstance ().GetCardBySymbol (_card.symbol);
			return Card.ValueToCard (temp);
		}
		return null;
	}
	
	public void AddPackageCards (List<Card> cards)
	{
		if (cards != null) {
			for (int i = 0; i < cards.Count; i++) {
				AddCardInPackage (cards [i]);
			}
			isNeedCalPile = true;
		}
	}
	
	public void AddCardInPackage (Card card)
	{
		if (card != null) {
			if (playerCards == null) {
				playerCards = new List<Card> ();
			}
			// A count below 1 is treated as 1. A separate copy with a count of 1 is then added
			// count times, so no two entries share one instance.
			if (card.count < 1) {
				card.count = 1;
			}
			int copies = card.count;
			for (int i = 0; i < copies; i++) {
				// Each stored copy is a clone, so the caller's card object is never stored itself.
				Card copy = card.GetClone ();
				copy.count = 1;
				AddPileProps (copy);
				playerCards.Add (copy);
			}
			isNeedCalPile = true;
            // The history is recorded once per call with the card's symbol, no matter how many
            // copies were added.
            PlayerDataManager.GetInstance().AddCardHistory(card.symbol);
		}
	}
	
	//将卡牌的Pile字段赋值
	private void AddPileProps (Card card)
	{
		// Symbols that isPileCard rejects are left untouched; for the others, CopyValueToCard
		// overwrites the card's values from the base data.
		if (SQLiteDataManager.GetInstance ().isPileCard (card.symbol)) {
			CardBaseData temp = SQLiteDataManager.GetInstance ().GetCardBySymbol (card.symbol);
			Card.CopyValueToCard (temp, card);
		}
	}
	
	public void AddCardsInPackage (List<Card> cards)
	{
		if (cards != null) {
			if (playerCards == null) {
				playerCards = new List<Card> ();
			}
			for (int i = 0; i < cards.Count; i++) {
				AddCardInPackage (cards [i]);
			}
			isNeedCalPile = true;
		}
	}
	
	public void RemoveCardFromPackageById (int cardId)
	{
		// A missing id is only logged, and the pile cache is marked stale either way.
		Card deleteCard = FindCardInPackage (cardId);
		if (deleteCard != null) {
			// Removes a single entry, the first one carrying that id.
			playerCards.Remove (deleteCard);
		} else {
			GLogger.Log ("未找到要删除的卡牌信息!");
		}
		isNeedCalPile = true;
	}
	
	public Card FindCardInPackage (int cardId)
	{
		Card card = playerCards.Find (obj => obj.cardId == cardId);
		return card;
	}
	
	public void RemoveCardsFromPackage (List<Card> cards)
	{
		if (cards != null) {
			foreach (Card card in cards) {
				// Each id is removed separately, and each removal scans the package again.
				RemoveCardFromPackageById (card.cardId);
			}
		}
	}
	
	public void SetCardInPackage (Card card)
	{
		if (card != null) {
			Card findCard = playerCards.Find (obj => obj.cardId == card.cardId);
			if (findCard != null) {
				// Copies the new values into the stored entry with the same id. The history is
				// recorded for the symbol even when no stored entry matches.
				findCard.setCardInfo (card);
			}
            PlayerDataManager.GetInstance().AddCardHistory(card.symbol);
		}
	}
	
	public int FindCardIndexInPackage (int cardId)
	{
		return playerCards.FindIndex (obj => obj.cardId == cardId);
	}
	
	public List<Card> GetPackageCards ()
	{
		return playerCards;
	}
	
	public void SetPackageCards (List<Card> cards)
	{
		if (cards != null) {
			// Keeps the caller's list itself rather than a copy, raising counts below 1 to 1 and
			// applying pile values in place. Unlike AddCardInPackage, an entry with a count above
			// 1 stays a single entry.
			playerCards = cards;
			for (int i = 0; i < playerCards.Count; i++) {
				if (playerCards [i].count < 1) {
					playerCards [i].count = 1;
				}
				AddPileProps (playerCards [i]);
			}
			isNeedCalPile = true;
		}
	}
	
	/// <summary>
	/// 计算堆叠信息
	/// </summary>
	/// <param name="originalCards">原始数据</param>
	/// <param name="pileInfo">结果</param>
	public void CalculatePileInfo (List<Card> originalCards, Dictionary<int,int> pileInfo)
	{
		// Clears the supplied dictionary and then adds 1 per card to its symbol's total, whatever
		// the card's count field is.
		pileInfo.Clear ();
		for (int i = 0; i < originalCards.Count; ++i) {
			if (pileInfo.ContainsKey (originalCards [i].symbol)) {
				pileInfo [originalCards [i].symbol]++;
			} else {
				pileInfo.Add (originalCards [i].symbol, 1);
			}
		}
	}
	
	//计算卡牌占用格子
	public int GetCardGrid ()
	{
		int gridCount = 0;
		for (int i = 0; i < playerCards.Count; ++i) {
			// A count of exactly 1 takes one grid. Any other count is divided by the symbol's
			// superposition and rounded up: count 25 with superposition 10 gives 2 + 1 = 3 grids,
			// and count 0 gives 0.
			if (playerCards [i].count != 1) {
				CardBaseData temp = SQLiteDataManager.GetInstance ().GetCardBySymbol (playerCards [i].symbol);
				gridCount += playerCards [i].count / temp.superposition;
				if (playerCards [i].count % temp.superposition != 0) {
					gridCount += 1;
				}
			} else {
				gridCount += 1;
			}
		}
		return gridCount;
	}
	
	#region 经验卡相关接口
	
	//订单经验卡
	public void AddExpCardInPackage (List<ExpCardData> expCards)
	{
		if (expCards == null) {
			return;
		}
		for (int i = 0; i < expCards.Count; i++) {
			AddExpCardInPackage (expCards [i]);
		}
	}
	
	public void AddExpCardInPackage (ExpCardData expCard)
	{
		// A null card or a non-positive count is ignored.
		if (expCard == null || expCard.count <= 0) {
			return;
		}
		// Exp cards stay stacked: an existing entry with the symbol has its count raised, so
		// repeated additions never create extra entries.
		Card card = GetCardBySymbol (expCard.symbol);
		if (card == null) {
			card = new Card ();
			card.symbol = expCard.symbol;
			AddPileProps (card);
			// This path does not create playerCards, so the package list must already exist.
			playerCards.Add (card);
		}
		card.count += expCard.count;
		isNeedCalPile = true;
	}
	
	public void AddExpCard (List<ExpCardData> expCards, int symbol)
	{
		// Only symbols that isPileCard accepts are tallied. For example, [{5,2}] with symbol 5
		// becomes [{5,3}], and with symbol 8 it gains {8,1}.
		if (!SQLiteDataManager.GetInstance ().isPileCard (symbol)) {
			return;
		}
		bool isNewOne = true;
		for (int i = 0; i < expCards.Count; ++i) {
			if (expCards [i].symbol == symbol) {
				expCards [i].count++;
				isNewOne = false;
			}
		}
		if (isNewOne) {
			expCards.Add (new ExpCardData (symbol, 1));
		}
	}
	
	public void RemoveExpCardFromPackage (ExpCardData expCard)
	{
		RemoveExpCard (playerCards, expCard);
	}
	
	public void RemoveExpCard (List<Card> cards, ExpCardData expCard)
	{
		// Subtracts the amount from every entry with the symbol and removes those at zero or
		// below, so three count-1 copies minus 2 are all removed. The i-- makes the loop check the
		// element that shifted into the removed slot.
		for (int i = 0; i < cards.Count; ++i) {
			if (cards [i].symbol == expCard.symbol) {
				cards [i].count -= expCard.count;
				if (cards [i].count <= 0) {
					cards.RemoveAt (i);
					i--;
				}
			}
		}
		isNeedCalPile = true;
	}
	
	#endregion
	
	public List<Card> GetCardInBattleArray ()
	{
		List<Card> result = new List<Card> ();
		for (int i = 0; i < playerCards.Count; i++) {
			if (playerCards [i].isInBattleArray > 0) {
				// Returns clones, so changing them does not touch the package.
				result.Add (playerCards [i].GetClone ());
			}
		}
		return result;
	}
	
	/// <summary>
	/// Drops cards whose mark matches the mark of any battle-array card, except cards whose mark
	/// equals a positive exclueMark. For example, with battle-array marks {3, 9} and exclueMark 3,
	/// a card with mark 3 is kept and a card with mark 9 is removed.
	/// </summary>
	public List<Card> GetCardsExcludeBattleArrayByMark (bool isDescSort, int exclueMark = 0)
	{
		List<Card> battleArray = GetCardInBattleArray ();
		List<Card> result = GetCardsExcludeBattleArray (isDescSort);
		for (int i = result.Count - 1; i >= 0; --i) {
			if (exclueMark > 0 && exclueMark == result [i].mark) {
				continue;
			}
			for (int m = 0; m < battleArray.Count; m++) {
				if (result [i].mark == battleArray [m].mark) {
					result.RemoveAt (i);
					break;
				}
			}
		}
		return result;
	}
}
