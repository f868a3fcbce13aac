/*
 * Keeps the player's own lineup as a list of BattleArrayItem rows, one per card slot, each holding
 * a card id, four treasure ids and two support card ids. SetOrderedBattleArray stores the list,
 * and InitBattleArrayData then builds three lookup maps from it and sets isInBattleArray on the
 * placed Card and Sutra objects. The maps are card id to row index, treasure id to SutraPos, and
 * support card id to SutraPos. The Change methods then edit the rows and the maps together, and
 * the getters read either one. Slot numbers are shared by every method: 1 weapon, 2 armor, 3 and 4
 * the two assist treasures, 5 and 6 the two support cards.
 */
using System.Collections.Generic;
using System.Linq;

public class BattleArrayDataManager
{

	/// 法宝槽
	private Dictionary<int, int> battleArrayCardPos;
	/// <summary>
	/// Treasure id to its row index and slot number 1–4; filled by InitBattleArrayData and kept in
	/// step by ChangeSutraInBattleArray.
	/// </summary>
	private Dictionary<int, SutraPos> battleArraySutrasPos;
	/// <summary>
	/// Support card id to its row index and slot 5 or 6, reusing SutraPos; filled only by
	/// InitBattleArrayData.
	/// </summary>
	private Dictionary<int, SutraPos> battleArrayAidPos;
	/// 一个阵型每页法宝数量
	private const int itemNum = 2;

	/// <summary>
	/// Row index that ChangeCurrentBattleArrayItemCard works on; set from outside this class before
	/// that call.
	/// </summary>
	public int currentItemIndex;

	/// <summary>
	/// Values added through AddCurrentItem, which keeps them distinct; GetItemIndex reports their
	/// positions.
	/// </summary>
	private List<int> currentItems = new List<int>();
	
	//manager
	private CardDataManager cardDataManager;
	private SutraDataManager sutraDataManager;
	
	//method
	public BattleArrayDataManager()
	{

	}

	/// <summary>
	/// Lazily created by GetInstance and reset to null by ClearAll, so the next GetInstance after a
	/// logout builds an empty manager.
	/// </summary>
	private static BattleArrayDataManager instance = null;

	private List<BattleArrayItem> battleArrayItems { get; set; }
	
	public static BattleArrayDataManager GetInstance()
	{
		if (instance == null) {
			instance = new BattleArrayDataManager();
		}
		
		return instance;
	}


	public void AddCurrentItem(int value)
	{
		// A value already in the list is ignored, so the list holds no duplicates through this
		// path.
		if (currentItems.IndexOf(value) == -1) {
			currentItems.Add(value);
		}
	}

	public void UpdateCurrentItem(int oldVal, int newVal)
	{
		// Only the first occurrence is replaced; an unknown oldVal changes nothing. If newVal is
		// already present, the list then holds it twice.
		int j = currentItems.IndexOf(oldVal);
		if (j != -1) {	
			currentItems[j] = newVal;
		}
	}

	public int GetItemIndex(int index)
	{
		int ret = -1;
		// The loop does not stop at a match, so the result is the last position holding the value,
		// or -1 when it is absent.
		for (int i = 0; i < currentItems.Count; i ++){
			if (currentItems[i] == index)
			{
				ret = i;
			}
		}
		return ret;
	}

	public List<int> GetCurrentItem()
	{
		// Returns the live list, so changes made by the caller show up here.
		return currentItems;
	}
	
	//用户退出登录清空
	public void ClearAll()
	{
		if (battleArrayCardPos != null) {
			battleArrayCardPos.Clear();
		}
		if (battleArraySutrasPos != null) {
			battleArraySutrasPos.Clear();
		}
		if (battleArrayItems != null) {
			battleArrayItems.Clear();
		}
		if (currentItems != null) {
			currentItems.Clear();
		}
		// The maps and lists are emptied before the singleton is dropped, because other code may
		// still hold references to them.
		instance = null;
	}
	
	public void InitBattleArrayData()
	{
		cardDataManager = CardDataManager.GetInstance();
		sutraDataManager = SutraDataManager.GetInstance();
		
		// battleArrayItems must already be set through SetOrderedBattleArray; the loop index i
		// becomes the row index stored in every map.
		List<BattleArrayItem> orderedBattleArray = battleArrayItems;
		
		// The maps are rebuilt from scratch, so calling this again after the rows change resyncs
		// them.
		battleArrayCardPos = new Dictionary<int, int>();
		battleArraySutrasPos = new Dictionary<int, SutraPos>();
		battleArrayAidPos = new Dictionary<int, SutraPos>();

		for(int i =0; i < orderedBattleArray.Count; i++)
		{
			Card card = cardDataManager.GetCardById(orderedBattleArray[i].cardId);

			Sutra weaponSutra = sutraDataManager.GetSutraById(orderedBattleArray[i].weapon);
			Sutra armorSutra = sutraDataManager.GetSutraById(orderedBattleArray[i].armor);
			Sutra assistSutra1 = sutraDataManager.GetSutraById(orderedBattleArray[i].assist1);
			Sutra assistSutra2 = sutraDataManager.GetSutraById(orderedBattleArray[i].assist2);

			Card aid1 = cardDataManager.GetCardById(orderedBattleArray[i].help1);
			Card aid2 = cardDataManager.GetCardById(orderedBattleArray[i].help2);

			#region battleArrayCardPos
			// A card id of 0 marks an empty row. If a card id appears in a second row, continue
			// skips that whole row, including its treasures and support cards.
			if (card != null && card.cardId != 0)
			{
				//判断是否上阵了
				if (battleArrayCardPos.ContainsKey(card.cardId))
				{
					continue;
				}
				battleArrayCardPos.Add(card.cardId, i);
				card.isInBattleArray = 1;
			}
			#endregion

			#region battleArraySutrasPos 法宝
			if (weaponSutra != null)
			{
				// Dictionary.Add throws if the same treasure id is already a key, so each treasure
				// id may appear only once across all rows.
				battleArraySutrasPos.Add(weaponSutra.sutraId, new SutraPos(i, 1));
				weaponSutra.isInBattleArray = true;
			}

			if (armorSutra != null)
			{
				battleArraySutrasPos.Add(armorSutra.sutraId, new SutraPos(i, 2));
				armorSutra.isInBattleArray = true;
			}

			if (assistSutra1 != null)
			{
				battleArraySutrasPos.Add(assistSutra1.sutraId, new SutraPos(i, 3));
				assistSutra1.isInBattleArray = true;
			}

			if (assistSutra2 != null)
			{
				battleArraySutrasPos.Add(assistSutra2.sutraId, new SutraPos(i, 4));
				assistSutra2.isInBattleArray = true;
			}
			#endregion

			#region BattleArrayAidPos  援助
			if (aid1 != null && aid1.cardId != 0)
			{
				battleArrayAidPos.Add (aid1.cardId, new SutraPos(i,5) );
				// Support cards are marked with 2, while lineup cards are marked with 1 above.
				aid1.isInBattleArray = 2;
			}
			if (aid2 != null && aid2.cardId != 0)
			{
				battleArrayAidPos.Add (aid2.cardId, new SutraPos(i,6) );
				aid2.isInBattleArray = 2;
			}
			#endregion
		}
	}


	/// <summary>
	/// 工具  上阵成员的它法宝的主人
	/// 没有是NULL
	/// </summary>
	/// <param name="sutraId">法宝ID</param>
	/// <returns></returns>
	public Card GetSutraOwner(int sutraId)
	{
		Card owner = null;

		// Relies on battleArraySutrasPos, so it returns null for every treasure until
		// InitBattleArrayData has run.
		SutraPos pos = GetSutraPosInBattleArray(sutraId);
		if (pos != null)
		{
			owner = cardDataManager.GetCardById(battleArrayItems[pos.cardSlotNo].cardId);
		}

		return owner;
	}

	//武将所在阵型的位置
	public int GetCardPosInBattleArray(int cardId)
	{
		int index = -1;

		// Ids of zero or less are never looked up and give -1.
		if (cardId > 0 && battleArrayCardPos.ContainsKey(cardId))
		{
			index = battleArrayCardPos[cardId];
		}
		return index;
	}

	public bool checkCardPosInBattleArray(int pos)
	{
		Dictionary<int, int>.KeyCollection keys = battleArrayCardPos.Keys;
		// Linear scan of the map's values: it answers whether any card is registered at row pos.
		foreach(int key in keys)
		{
			if (battleArrayCardPos[key] == pos)
			{
				return true;
			}
		}
		return false;
	}

	//获取法宝在阵型中的法宝槽
	public SutraPos GetSutraPosInBattleArray(int sutraId)
	{
		SutraPos pos = null;

		if (battleArraySutrasPos.ContainsKey(sutraId))
		{
			pos = battleArraySutrasPos[sutraId];
		}

		return pos;
	}

	public class SutraPos{
		public int cardSlotNo = -1;
		public int sutraSlotNo = -1;
		
		public SutraPos( int cardSlotNo, int sutraSlotNo){
			this.cardSlotNo = cardSlotNo;
			this.sutraSlotNo =  sutraSlotNo;
		}
	}

	/// <summary>
	/// 改变法宝时 -- 通过法宝
	/// </summary>
	/// <param name="sutra">法宝</param>
	/// <param name="cardIndex">武将下标</param>
	/// <param name="sutraSlotNo">法宝槽编号</param>
	public void ChangeSutraInBattleArray(Sutra sutra, int cardIndex, int sutraSlotNo)
	{
		//1. 被取下法宝
		Sutra outSutra = GetSutraInfoInBattleArray(cardIndex,sutraSlotNo);
		// Step one frees whatever currently sits in the target slot. Because this happens before
		// the lookup below, re-equipping the same treasure into its own slot just removes and
		// re-adds its entry.
		if (outSutra != null) {
			outSutra.isInBattleArray = false;
			battleArraySutrasPos.Remove(outSutra.sutraId);
		}

		//2. 被装上法宝
		//武魂是否已被装上
		if(sutra != null){
			//在之前的法宝槽中清除
			SutraPos pos = GetSutraPosInBattleArray(sutra.sutraId);
			// Moving a treasure from another slot first empties that slot. For example, treasure 7
			// at (0,1) placed into (2,1): row 0's weapon becomes 0, then 7 is mapped to (2,1) and
			// row 2's weapon becomes 7.
			if (pos != null)
			{
				SetSutraInfoInBattleArray(null, pos.cardSlotNo, pos.sutraSlotNo);
				battleArraySutrasPos.Remove(sutra.sutraId);
			}
			
			battleArraySutrasPos.Add(sutra.sutraId, new SutraPos(cardIndex, sutraSlotNo));
		}
		
		// Called even when sutra is null, which writes id 0 and leaves the slot empty.
		SetSutraInfoInBattleArray(sutra, cardIndex, sutraSlotNo);	

		if (sutra != null)
		{
	   		sutra.isInBattleArray = true;
		}

	}
	/// <summary>
	///  
	/// </summary>
	/// <returns>The sutra info in battle array.</returns>
	/// <param name="cardIndex">武将下标</param>
	/// <param name="sutraSlotNo">法宝槽编号</param>
	public Sutra GetSutraInfoInBattleArray(int cardIndex, int sutraSlotNo)
	{
		Sutra sutra = null;

		// Any slot outside 1–4 is logged and gives null, and an out-of-range cardIndex throws from
		// the list indexer.
		switch (sutraSlotNo) {
		case 1:
			sutra = sutraDataManager.GetSutraById(battleArrayItems[cardIndex].weapon);
			break;
		case 2:
			sutra = sutraDataManager.GetSutraById(battleArrayItems[cardIndex].armor);
			break;
		case 3:
			sutra = sutraDataManager.GetSutraById(battleArrayItems[cardIndex].assist1);
			break;
		case 4:
			sutra = sutraDataManager.GetSutraById(battleArrayItems[cardIndex].assist2);
			break;
		default:
			GLogger.Log("法宝槽位编号有误!"+sutraSlotNo);
			break;
		}
		return sutra;
	}
	
	private void SetSutraInfoInBattleArray(Sutra sutra, int cardIndex, int sutraSlotNo)
	{
		// A null treasure writes id 0, which is how an empty slot is stored.
		int sutraId =0;
		if(sutra != null){
			sutraId = sutra.sutraId;
		}
		
		switch (sutraSlotNo) {
		case 1:
			battleArrayItems[cardIndex].weapon = sutraId;
			break;
		case 2:
			battleArrayItems[cardIndex].armor = sutraId;
			break;
		case 3:
			battleArrayItems[cardIndex].assist1 = sutraId;
			break;
		case 4:
			battleArrayItems[cardIndex].assist2 = sutraId;
			break;
		default:
			GLogger.Log("法宝槽位编号有误!");
			break;
		}
	}


	/// <summary>
	/// 获取所有上阵法宝的武将
	/// </summary>
	/// <returns>The battle array cards.</returns>
	public List<Card> GetBattleArrayCards()
	{
		List<Card> cards = new List<Card>();
		foreach (BattleArrayItem item in this.battleArrayItems) {

			// Rows with no card are skipped, and so are ids that CardDataManager cannot find, so
			// the result can be shorter than the lineup.
			if(item.cardId <= 0){
				continue;
			}

			Card card = cardDataManager.GetCardById(item.cardId);
			if(card != null){
				cards.Add(card);
			}		
		}

		return cards;
	}

	public Card GetBattleArrayCardsByMarkId(int cardMark)
	{
		// Searches CardDataManager's own lineup list rather than battleArrayItems and returns the
		// first card whose mark matches.
		List<Card> cards = cardDataManager.GetCardInBattleArray();
		for (int i = 0; i < cards.Count; i ++) 
		{

			if(cards[i].mark == cardMark){
				return cards[i];
			}		
		}
		
		return null;
	}

	/// <summary>
	/// 获取阵型数据
	/// </summary>
	public List<BattleArrayItem> GetBattleArrayItems(){
		return battleArrayItems;
	}

	/// <summary>
	/// 根据下标获取阵型数据
	/// </summary>
	/// <returns>The battle array item by index.</returns>
	/// <param name="index">下标</param>
	public BattleArrayItem GetBattleArrayItemByIndex(int index){
		// Out-of-range indexes give null instead of throwing.
		if (index < 0 || index >= battleArrayItems.Count) {
			return null;
		} 
		
		return battleArrayItems[index];
	}

	#region change currentCard
	
	/// <summary>
	/// Changes the current card.
	/// </summary>
	/// <param name="card">Card.</param>
	public void ChangeCurrentBattleArrayItemCard(Card card)
	{
		BattleArrayItem item = GetBattleArrayItemByIndex(currentItemIndex);
		GLogger.Log("============ChangeCurrentBattleArrayItemCard============" + currentItemIndex );
		int slotNO = -1;
		// If the row's old card was registered, the new card takes over the old card's recorded
		// row number; otherwise it is registered at currentItemIndex. Dictionary.Add throws if the
		// new card id is already a key.
		if (battleArrayCardPos.ContainsKey(item.cardId))
		{
			slotNO = battleArrayCardPos[item.cardId];
			battleArrayCardPos.Remove(item.cardId);
			battleArrayCardPos.Add(card.cardId, slotNO);
		}
		else
		{
			battleArrayCardPos.Add(card.cardId, currentItemIndex);
		}
		
		Card oldcard = CardDataManager.GetInstance().FindCardInPackage(item.cardId);
		if (oldcard != null) {
			oldcard.isInBattleArray = 0;
		}

		Card newCard = CardDataManager.GetInstance().FindCardInPackage(card.cardId);
		// The new card must be in the package, because the result is used without a null check.
		newCard.isInBattleArray = 1;
		
		item.cardId = card.cardId;  
	}
	
	#endregion
	/// <summary>
	/// 根据武将id通过该武将是否在上阵列表中，从而找到相应的战斗数据部分
	/// </summary>
	/// <returns>The battle array item in ordered battle array.</returns>
	/// <param name="cardId">Card identifier.</param>
	public BattleArrayItem FindBattleArrayItemInOrderedBattleArray(int cardId)
	{
		BattleArrayItem item = battleArrayItems.Find(delegate(BattleArrayItem obj) { 
			return obj.cardId == cardId; 
		});
		return item;
	}
	
	/// <summary>
	/// 武将下阵。。
	/// </summary>
	/// <param name="cardId">要解除的武将ID</param>
	public void DeleteCardInBattleArray(int cardId)
	{
		for (int i = 0; i < battleArrayItems.Count; i ++) 
		{
			BattleArrayItem item = battleArrayItems[i];
			// Only the first matching row is emptied; the maps and the card's isInBattleArray flag
			// are left as they are.
			if (item.cardId == cardId) {
				item.cardId = 0;
				return;
			}
		}
	}
	
	/// <summary>
	/// 获得上阵武将法宝信息
	/// </summary>
	/// <returns>法宝集合</returns>
	/// <param name="cardId">卡牌ID</param>
	public List<Sutra> GetSutraByCard(int cardId)
	{
		// Ids of zero or less and cards not in the lineup both give null, not an empty list.
		if (cardId <= 0) {
			return null;
		}

		int index = GetCardPosInBattleArray(cardId);

		if (index == -1)
		{
			//未上阵
			return null;
		}
		
		List<Sutra> sutras = new List<Sutra>();
		
		// Slots 1–4 are read in order (weapon, armor, assist1, assist2), and empty ones are left
		// out.
		for (int j = 1; j < 5; j ++) {
			Sutra sutra = BattleArrayDataManager.GetInstance().GetSutraInfoInBattleArray(index,j);
			if(sutra != null){
				sutras.Add(sutra);
			}
		}
		
		return sutras;
	}
	

	/// <summary>
	/// 修改有序上阵中法宝id
	/// </summary>
	/// <param name="slotNO">Slot no.</param>
	/// <param name="changeSutraId">Change sutra identifier.</param>
	public void ModifySutraIdInOrderedBattleArray(int slotNO, int changeSutraId)
	{
		// Writes the treasure into the item that battleArraySutrasPos records for it.
		for (int i = 0,A=battleArrayItems.Count; i < A; i++) {   				
			// A treasure with no entry in the map, or a slotNO outside 1–4, changes no row.
			if (battleArraySutrasPos.ContainsKey(changeSutraId) && battleArraySutrasPos[changeSutraId].cardSlotNo == i) {
				if(slotNO == 1){
					battleArrayItems[i].weapon = changeSutraId;
				}else if(slotNO == 2){
					battleArrayItems[i].armor = changeSutraId;
				}else if(slotNO == 3){
					battleArrayItems[i].assist1 = changeSutraId;
				}else if(slotNO == 4){
					battleArrayItems[i].assist2 =changeSutraId;
				}
			}
		}
	}
	
	#region find support card in orderedbattle array

	/// <summary>
	/// 获得上阵武将信息
	/// </summary>
	/// <returns>法宝集合</returns>
	public List<BattleArrayItem> GetOrderedBattleArray()
	{
		return battleArrayItems;
	}
	
	public void SetOrderedBattleArray(List<BattleArrayItem> array)
	{
		// Stores the caller's list itself; InitBattleArrayData must run afterwards for the lookup
		// maps to match it.
		battleArrayItems = array;
	}
	
	#endregion

	#region support card

	/// <summary>
	/// 改变援助卡片时 -- 通过卡片
	/// </summary>
	/// <param name="card">卡片</param>
	/// <param name="index">阵型卡槽下标.</param>
	/// <param name="aidSlotNo">援助槽位置编号</param>
	public void ChangeAidByItemIndex(Card card, int index, int aidSlotNo )
	{
		//1. 取下
		Card outAid = GetAidInfoByItemIndex(index, aidSlotNo);
		// The outgoing support card is unmarked and dropped from the support map before the new
		// one is written.
		if (outAid != null) {
			outAid.isInBattleArray = 0;
			battleArrayAidPos.Remove(outAid.cardId);
		}
		
		//2. 装上 
		if(card != null){
			SetEquipmentByItemIndex(card.cardId, index, aidSlotNo);
			card.isInBattleArray = 2;
		}else{
			// A null card writes id 0, which empties the support slot.
			SetEquipmentByItemIndex(0, index, aidSlotNo);
		}
		
	}

	/// <summary>
	/// 
	/// </summary>
	/// <returns>The sutra info in battle array.</returns>
	/// <param name="index">武将下标</param>
	/// <param name="aidSlotNo">援助槽位编号</param>
	public Card GetAidInfoByItemIndex(int index, int aidSlotNo)
	{
		Card aid = null;

		// Only slots 5 and 6 are valid here; any other number is logged and gives null.
		switch (aidSlotNo) {
		case 5:
			aid = cardDataManager.GetCardById(battleArrayItems[index].help1);
			break;
		case 6:
			aid = cardDataManager.GetCardById(battleArrayItems[index].help2);
			break;
		default:
			GLogger.Log("援助槽位编号有误!"+aidSlotNo);
			break;
		}
		return aid;
	}
	
	private void SetEquipmentByItemIndex(int id, int index, int slotNo)
	{
		// Covers all six slot numbers, so it can write both treasure ids and support card ids; id
		// 0 empties the slot.
		switch (slotNo) {
		case 1:
			battleArrayItems[index].weapon = id;
			break;
		case 2:
			battleArrayItems[index].armor = id;
			break;
		case 3:
			battleArrayItems[index].assist1 = id;
			break;
		case 4:
			battleArrayItems[index].assist2 = id;
			break;
		case 5:
			battleArrayItems[index].help1 = id;
			break;
		case 6:
			battleArrayItems[index].help2 = id;
			break;
		default:
			GLogger.Log("法宝或援助槽位编号有误!");
			break;
		}
	}
	
	
	public bool GetEmptyEquipmentSlot()
	{
		// Scans the six lineup indexes and needs all six items present. Returns true when a filled
		// slot has an empty treasure slot with a free treasure of that kind, or an unlocked
		// support slot that is empty with a card free for it.
		for (int i = 0; i < 6; i++) {

			BattleArrayItem item = GetBattleArrayItemByIndex(i);
			// Rows without a card are not checked for empty equipment.
			if(item.cardId == 0){
				continue;
			}
			//法宝
			for (int j = 1; j < 5; j ++) {
				if (GetSutraInfoInBattleArray(i, j) == null && HasCanEquipSutra(j)) {
					return true;
				}
			}
			
			//援助
			if (GameUtils.checkOpenFunction(27,false, "该功能{0}级开放！")){
				Card card = GetAidInfoByItemIndex(i, 5);
				if (card == null && HasCanEquipAid()) {
					return true;
				}
			}
			if (GameUtils.checkOpenFunction(28,false, "该功能{0}级开放！")){
				Card card1 = GetAidInfoByItemIndex(i, 6);
				if (card1 == null && HasCanEquipAid()) {
					return true;
				}
			}
		}
		return false;
	}

	public bool HasCanEquipSutra(int slotPos)
	{
		// Slots 3 and 4 both map to type 3, so either assist slot accepts the same treasures.
		int type = SutraPosToType(slotPos);

		List<Sutra> sutras = SutraDataManager.GetInstance().GetSutrasSpecialType(type);

		// True as soon as any treasure of that type is not in the lineup; an empty list gives
		// false.
		for (int i = 0; i < sutras.Count; i ++){
			//没有上阵的法宝
			if(!sutras[i].isInBattleArray){
				return true;
			}
		}
		
		return false;
	}
	
	
	public bool HasCanEquipAid()
	{
		// True when the filtered list of cards outside the lineup is not empty; every support slot
		// accepts the same set of cards.
		List<Card> cardList = cardDataManager.GetCardsExcludeExp(cardDataManager.GetCardsExcludeBattleArrayByMark(false));
		return cardList.Count > 0;
	}

	/// <summary>
	/// 位置转换为法宝类型
	/// </summary>
	/// <param name="slotPos">Slot position.</param>
	private int SutraPosToType(int slotPos)
	{
		// Slot numbers outside 1–4 leave the type at 0.
		int sutraType = 0;
		switch (slotPos) 
		{	
		case 1:
			sutraType = 1; //cfg_sutra.sutra_type_weapon
			break;
		case 2:
			sutraType = 2; //cfg_sutra.sutra_type_armor
			break;
		case 3:
			sutraType = 3; //cfg_sutra.sutra_type_assist
			break;
		case 4:
			sutraType = 3; //cfg_sutra.sutra_type_assist
			break;
		default:
			break;
		}
		
		return sutraType;
	}
	
	#endregion

}
