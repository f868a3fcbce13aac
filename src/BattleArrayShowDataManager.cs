/*
 * Routes each lineup query either to the player's own managers or to BattleArrayOtherDataManager,
 * based on the static isShowMySelfBattleArray flag, so the same screens can show both. It also
 * sums the stats for one lineup row. GetPropertySumExceptCard adds pills, the four treasures and
 * the two support cards, plus sprite skills and formation buffs in own mode only.
 * GetAllPropertySum adds the card's own appended stats to that sum, and GetFightPower turns the
 * same extra sum into fight power. Each Add helper changes and returns the same
 * BattleArrayPropertySum object.
 */
using System;
using System.Collections.Generic;

public class BattleArrayShowDataManager
{
	private static BattleArrayShowDataManager instance;

	public BattleArrayShowDataManager(){}

	/// <summary>
	/// Static and shared by every call: true reads the player's own data, false reads the other
	/// player's data.
	/// </summary>
	public static bool isShowMySelfBattleArray = true;

	public static BattleArrayShowDataManager GetInstance()
	{
		if (instance == null)
		{
			instance = new BattleArrayShowDataManager();
		}
		return instance;
	}

	public void ClearAll()
	{
		instance = null;
	}

	/// <summary>
	/// 通过cardId获取武将信息
	/// </summary>
	/// <returns>武将详细</returns>
	/// <param name="cardId">武将id</param>
	public Card GetCardById(int cardId)
	{
		if (isShowMySelfBattleArray)
		{
			// In own mode, ids of zero or less return null without a lookup; in other mode, an id
			// that is not found returns null from GetOtherCard.
			if (cardId <= 0)
			{
				return null;
			}

			return CardDataManager.GetInstance().GetCardById(cardId);
		}
		else
		{
			return BattleArrayOtherDataManager.GetInstance().GetOtherCard(cardId);
		}
	}
	/// <summary>
	/// 通过法宝Id获取法宝信息
	/// </summary>
	/// <returns>法宝信息</returns>
	/// <param name="sutraId">法宝id</param>
	public Sutra GetSutraBySutraId(int sutraId)
	{
		if (isShowMySelfBattleArray)
		{
			return SutraDataManager.GetInstance().GetSutraById(sutraId);
		}
		else
		{
			return BattleArrayOtherDataManager.GetInstance().GetOtherSutra(sutraId);
		}
	}
	/// <summary>
	/// 获取玩家等级
	/// </summary>
	/// <returns>玩家等级</returns>
	public int GetPlayerLevel()
	{
		if (isShowMySelfBattleArray)
		{
			return PlayerDataManager.GetInstance().GetPlayerInfo().level;
		}
		else
		{
			return BattleArrayOtherDataManager.GetInstance().GetPlayer().level;
		}
	}
	/// <summary>
	/// 获取武将详细界面显示模式
	/// </summary>
	/// <returns>显示模式</returns>
	public CardDetailViewMode GetViewModel()
	{
		if (isShowMySelfBattleArray)
		{
			return CardDetailViewMode.ALL_BUTTON;
		}
		else
		{
			return CardDetailViewMode.NO_BUTTON;
		}
	}
	/// <summary>
	/// 获取法宝详细界面显示模式
	/// </summary>
	/// <returns>法宝显示模式</returns>
	public ConfigConst.SutraDetailViewMode GetSutraViewModel()
	{
		if (isShowMySelfBattleArray)
		{
			return ConfigConst.SutraDetailViewMode.BATTLE_ARRAY_BUTTON;
		}
		else
		{
			return ConfigConst.SutraDetailViewMode.NO_BUTTON;
		}
	}
	/// <summary>
	/// 获取阵型里BattleArrayItem列表
	/// </summary>
	/// <returns>阵型里的BattleArrayItem列表</returns>
	public List<BattleArrayItem> GetAllBattleArrayItems()
	{
		if (isShowMySelfBattleArray)
		{
			return BattleArrayDataManager.GetInstance().GetBattleArrayItems();
		}
		else
		{
			return BattleArrayOtherDataManager.GetInstance().GetOtherBattleArray();
		}
	}
	/// <summary>
	/// 根据卡牌id获取阵型中相应的BattleArrayItem
	/// </summary>
	/// <returns>阵型的BattleArrayItem</returns>
	/// <param name="cardId">武将id</param>
	public BattleArrayItem GetBattleArrayItemByCardId(int cardId)
	{
		List<BattleArrayItem> list = GetAllBattleArrayItems();
		
		// The cardId > 0 test keeps id 0 from matching the first empty row.
		BattleArrayItem item = list.Find(delegate (BattleArrayItem obj) {
			return obj.cardId == cardId && cardId > 0;
		});
		
		return item;
	}
	/// <summary>
	/// 获取单个丹药显示模式
	/// </summary>
	/// <returns>单个丹药显示模式</returns>
	public ConfigConst.PillViewMode GetPillViewModel()
	{
		if (isShowMySelfBattleArray)
		{
			return ConfigConst.PillViewMode.MY;
		}
		else
		{
			return ConfigConst.PillViewMode.OTHER;
		}
	}
	/// <summary>
	/// 获取槽位上的丹药信息
	/// </summary>
	/// <returns>丹药信息列表</returns>
	/// <param name="slot">槽位</param>
	public List<PillData> GetPillListBySlot(int slot)
	{
		List<PillData> pillList = new List<PillData>();
		// In other mode, the other player's pills arrive as one list, and only entries whose
		// slotNo equals slot are copied.
		if (isShowMySelfBattleArray)
		{
			pillList = PillDataManager.GetInstance().GetPillDataListBySlot(slot);
		}
		else
		{
			List<PillData> otherPillList = BattleArrayOtherDataManager.GetInstance().otherInfo.pills;
			for (int i = 0; i < otherPillList.Count; i++)
			{
				if (otherPillList[i].slotNo == slot)
				{
					pillList.Add(otherPillList[i]);
				}
			}
		}
		return pillList;
	}
	/// <summary>
	/// 根据位置获取该位置的卡牌信息
	/// </summary>
	/// <returns>该位置的卡牌</returns>
	/// <param name="index">位置< 6 从0开始</param>
	public Card GetCardByIndex(int index)
	{
		Card card = null;
		List<BattleArrayItem> itemList = GetAllBattleArrayItems();
		// An out-of-range index gives null. In other mode, the index refers to the sorted list
		// from setPlayer.
		if (index < 0 || index >= itemList.Count)
		{
			return card;
		}
		return GetCardById(itemList[index].cardId);
	}
	/// <summary>
	/// 获取玩家总的属性
	/// </summary>
	/// <returns>玩家总的属性</returns>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	public BattleArrayPropertySum GetAllPropertySum(BattleArrayItem currentItem)
	{
		BattleArrayPropertySum property = new BattleArrayPropertySum();
		Card card = GetCardById(currentItem.cardId);
		// When the row has no card, every field of the sum stays at its default value.
		if (card!=null)
		{
			Card cardAppend = card.GetAllAttrAppendCard();
			BattleArrayPropertySum propertyExceptCard = GetPropertySumExceptCard(currentItem);
			property.blood = cardAppend.blood + propertyExceptCard.blood;
			property.attack = cardAppend.atk + propertyExceptCard.attack;
			property.phyDef = cardAppend.phyDef + propertyExceptCard.phyDef;
			property.magicDef = cardAppend.magicDef + propertyExceptCard.magicDef;
			property.critRate = cardAppend.critRate + propertyExceptCard.critRate;
			property.critMultiple = cardAppend.critMultiple + propertyExceptCard.critMultiple;
			property.opposeCrit = cardAppend.opposeCrit + propertyExceptCard.opposeCrit;
		}
		return property;
	}
	/// <summary>
	/// 获取玩家总的属性除卡牌外
	/// </summary>
	/// <returns>玩家总的属性除卡牌外</returns>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	public BattleArrayPropertySum GetPropertySumExceptCard(BattleArrayItem currentItem)
	{
		BattleArrayPropertySum property = new BattleArrayPropertySum();
		property = AddPillProperty(property, currentItem);
		property = AddAllSutrasProperty(property, currentItem);
		property = AddAllAidProperty(property, currentItem);
		// Sprite skills and formation buffs come from the player's own data, so they are added
		// only in own mode.
		if (isShowMySelfBattleArray)
		{
			property = AddSpriteSkillProperty(property);
			property = AddFormProperty(property, currentItem);
		}
		
		return property;
	}
	/// <summary>
	/// 加丹药属性
	/// </summary>
	/// <returns>总的属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	private BattleArrayPropertySum AddPillProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
	{
		List<PillData> pillList = null;
		if (isShowMySelfBattleArray)
		{
			pillList = PillDataManager.GetInstance().GetPillDataListBySlot(currentItem.slotNo);
		}
		else
		{
			// Another player's pills come as one list; only this slot's count.
			pillList = GetPillListBySlot(currentItem.slotNo);
		}
		
		if (pillList == null)
		{
			return propertySum;
		}
		
		Card currentCard = GetCardById(currentItem.cardId);
		if (currentCard!= null)
		{
			int maxPillLevel = 0;
			// Pills above this level, which depends on the card's quality, are skipped below and
			// add nothing.
			maxPillLevel = SQLiteDataManager.GetInstance().GetMaxPillLevel(currentCard.quality);


			for (int i = 0; i < pillList.Count; i++)
			{
				PillData pillData = pillList[i];
				Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(pillData.propsSymbol);
				if (prop == null)
				{
					continue;
				}
				if (pillData.level > maxPillLevel)
				{
					continue;
				}
				// Each prop carries parallel attrKey and attrValue arrays; each pair goes through
				// AddProperty, so unknown keys are ignored.
				for (int j = 0; j < prop.attrValue.Length; j++)
				{
					AddProperty(propertySum, prop.attrKey[j], prop.attrValue[j]);
				}
			}
		}
		
		return propertySum;
	}
	/// <summary>
	/// 加全部法宝属性
	/// </summary>
	/// <returns>总的属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	private BattleArrayPropertySum AddAllSutrasProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
	{
		// Treasure slots 1 to 4 are read in turn; empty or unknown ids add nothing.
		for (int i = 1; i < 5; i++)
		{
			AddSutraProperty(propertySum, GetSutraByType(currentItem, i));
		}
		
		return propertySum;
	}
	/// <summary>
	/// 一个法宝属性
	/// </summary>
	/// <returns>总的属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="sutra">法宝</param>
	private BattleArrayPropertySum AddSutraProperty(BattleArrayPropertySum propertySum, Sutra sutra)
	{
		if (sutra != null)
		{
			propertySum.blood += sutra.blood;
			propertySum.attack += sutra.atk;
			propertySum.phyDef += sutra.phyDef;
			propertySum.magicDef += sutra.magicDef;
			propertySum.critRate += sutra.critRate;
			propertySum.critMultiple += sutra.critMultiple;
			propertySum.opposeCrit += sutra.opposeCrit;
		}
		return propertySum;
	}
	/// <summary>
	/// 增加全部援助属性
	/// </summary>
	/// <returns>总属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	private BattleArrayPropertySum AddAllAidProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
	{
		AddAidProperty(propertySum, GetAidByType(currentItem, 5));
		AddAidProperty(propertySum, GetAidByType(currentItem, 6));
		return propertySum;
	}
	/// <summary>
	/// 增加一个援助属性
	/// </summary>
	/// <returns>总属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="card">援助</param>
	private BattleArrayPropertySum AddAidProperty(BattleArrayPropertySum propertySum, Card card)
	{
		if (card != null)
		{
			int percent = 0;
			float floatPercent = 0;
			// The constant is read as a percentage. For example, with 20 and a support card with
			// 1000 blood, floatPercent is 0.2 and blood rises by 200; each integer field is
			// truncated after scaling.
			percent = SQLiteDataManager.GetInstance().GetConstInt(24);
			floatPercent = percent / 100f;
			card = card.GetAttrSkillAppendCard();
			propertySum.blood += (int)(card.blood * floatPercent);
			propertySum.attack += (int)(card.atk * floatPercent);
			propertySum.phyDef += (int)(card.phyDef * floatPercent);
			propertySum.magicDef += (int)(card.magicDef * floatPercent);
			// critRate is the only field added without an int cast, so its fraction is kept.
			propertySum.critRate += card.critRate * floatPercent;
			propertySum.critMultiple += (int)(card.critMultiple * floatPercent);
			propertySum.opposeCrit += (int)(card.opposeCrit * floatPercent);
		}
		return propertySum;
	}
	/// <summary>
	/// 加阵型属性
	/// </summary>
	/// <returns>总属性</returns>
	/// <param name="propertySum">总属性</param>
	/// <param name="currentItem">当前选中卡牌的BattleArrayItem</param>
	private BattleArrayPropertySum AddFormProperty(BattleArrayPropertySum propertySum, BattleArrayItem currentItem)
	{
		int currentFormSymbol = PlayerDataManager.GetInstance().GetPlayerInfo().lastForm;
		Form currentForm = PlayerDataManager.GetInstance().GetForm(currentFormSymbol,1);
		// -1 means the row's slot has no position in the current formation, so no formation buff
		// applies.
		int position = currentForm.getFormPosBySlot(currentItem.slotNo);
		if (position == -1)
		{
			return propertySum;
		}
		Formation formationInfo = SQLiteDataManager.GetInstance().GetFormation(currentFormSymbol);
		FormationUpgrade formationUpgradeInfo = SQLiteDataManager.GetInstance().GetFormationUpgrade(currentForm.symbol, currentForm.level);
		
		if (formationInfo == null || formationUpgradeInfo == null)
		{
			return propertySum;
		}
		int PEIndex = GetPEIndex(formationInfo, position);
		
		//阵型基础属性
		Buff buffBase = SQLiteDataManager.GetInstance().GetBuffBySymbol(formationUpgradeInfo.baseEffect);
		if (buffBase != null)
		{
			AddProperty(propertySum, buffBase.actionType, buffBase.changeValue);
		}
		//阵型猎魂属性
		if (formationUpgradeInfo.PEIndex == PEIndex)
		{
			Buff buff = SQLiteDataManager.GetInstance().GetBuffBySymbol(formationUpgradeInfo.PE);
			if (buff != null)
			{
				AddProperty(propertySum, buff.actionType, buff.changeValue);
			}
		}
		
		return propertySum; 
	}
	
	/// <summary>
	/// Gets the index of the PE.
	/// </summary>
	/// <returns>The PE index.</returns>
	/// <param name="formationInfo">Formation info.</param>
	/// <param name="position">Position.</param>
	private int GetPEIndex(Formation formationInfo, int position)
	{
		
		int[] positions = new int[] {
						formationInfo.position1,
						formationInfo.position2,
						formationInfo.position3, 
						formationInfo.position4,
						formationInfo.position5,
						formationInfo.position6};
		
		// Positions are numbered from 1, so position 1 reads position1; any position outside 1–6
		// throws.
		return positions[position - 1];
	}
	/// <summary>
	/// 增加精灵技能属性
	/// </summary>
	/// <returns>总属性</returns>
	/// <param name="propertySum">总属性</param>
	private BattleArrayPropertySum AddSpriteSkillProperty(BattleArrayPropertySum propertySum)
	{
		List<Skill> learnedSkillList = SpriteSkillDataManager.GetInstance().GetLearnedSpriteSkill();
		if (learnedSkillList == null || learnedSkillList.Count <= 0)
		{
			return propertySum;
		}
		for (int i = 0; i < learnedSkillList.Count; i++)
		{
			// Only blood, attack and the two defences come from sprite skills; the crit fields are
			// not changed here.
			SpriteSkillData skillData =  SQLiteDataManager.GetInstance().GetSpriteSkillData(learnedSkillList[i].symbol);
			propertySum.blood += skillData.blood;
			propertySum.attack += skillData.atk;
			propertySum.phyDef += skillData.phydef;
			propertySum.magicDef += skillData.magicdef;
			
		}
		return propertySum;
	}
	/// <summary>
	/// 根据法宝类型获取某个位置的法宝
	/// </summary>
	/// <returns>某个位置的法宝</returns>
	/// <param name="currentItem">当前卡牌阵型数据</param>
	/// <param name="type">法宝类型</param>
	private Sutra GetSutraByType(BattleArrayItem currentItem, int type)
	{
		int sutraId = 0;
		switch (type)
		{
		case 1:
			sutraId = currentItem.weapon;
			break;
		case 2:
			sutraId = currentItem.armor;
			break;
		case 3:
			sutraId = currentItem.assist1;
			break;
		case 4:
			sutraId = currentItem.assist2;
			break;
		
		default:
			break;
		}
		
		// An unknown type leaves the id at 0, which is passed to the lookup as is.
		return GetSutraBySutraId(sutraId);
	}
	/// <summary>
	/// 根据援助类型获取某个位置的援助
	/// </summary>
	/// <returns>某个位置的援助</returns>
	/// <param name="currentItem">当前卡牌阵型数据</param>
	/// <param name="type">援助类型</param>
	private Card GetAidByType(BattleArrayItem currentItem, int type)
	{
		int cardId = 0;
		switch (type)
		{
		case 5:
			cardId = currentItem.help1;
			break;
		case 6:
			cardId = currentItem.help2;
			break;
			
		default:
			break;
		}
		return GetCardById(cardId);
	}
	
	/// <summary>
	/// 实现对象属性赋值
	/// </summary>
	/// <returns>赋值后的对象</returns>
	/// <param name="propertySum">赋值对象</param>
	/// <param name="type">属性类型</param>
	/// <param name="value">属性值</param>
	private BattleArrayPropertySum AddProperty(BattleArrayPropertySum propertySum, int type, int value)
	{
		// Attribute type codes: 1 blood, 2 attack, 3 physical defence, 4 magic defence, 7 crit
		// rate, 8 crit multiple, 9 oppose crit; any other type is ignored.
		switch (type)
		{
		case 1:
			propertySum.blood += value;
			break;
		case 2:
			propertySum.attack += value;
			break;
		case 3:
			propertySum.phyDef += value;
			break;
		case 4:
			propertySum.magicDef += value;
			break;

		case 7:
			propertySum.critRate += value;
			break;
		case 9:
			propertySum.opposeCrit += value;
			break;
		case 8:
			propertySum.critMultiple += value;
			break;
		default:
			break;
		}
		return propertySum;
	}
	
	/// <summary>
	/// 获取玩家当前战斗力
	/// </summary>
	/// <returns>玩家当前战斗力</returns>
	/// <param name="currentItem">当前卡牌阵型数据</param>
	public int GetFightPower(BattleArrayItem currentItem)
	{
		Card card = GetCardById(currentItem.cardId);
		if (card == null)
		{
			return 0;
		}
		
		//卡牌战力
		int cardFightPower = card.GetFightPowerAttrAppend();

		BattleArrayPropertySum propertySum = GetPropertySumExceptCard(currentItem);
		//法宝丹药援助战斗力
		cardFightPower += GameUtils.CalculateFightPower(propertySum.blood, propertySum.attack, propertySum.phyDef, propertySum.magicDef, (int)propertySum.critRate, propertySum.opposeCrit, propertySum.critMultiple, 0, 0);
		
		return cardFightPower;
	}
}
