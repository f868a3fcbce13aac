/*
 * Holds one owned card's stats and looks up the card's static data through CardBaseData, which is
 * queried from SQLiteDataManager by symbol on each read. Bonus stats are built in two ways.
 * GetXianYuanAppend checks the card's XianYuan condition groups against the current lineup,
 * equipped sprite skills, the card's sutras and the pills in its slot. GetAttrSkillAppend applies
 * the attribute rows that the data manager reports as valid for the card. Each way yields a
 * ten-slot int array indexed by attrKey - 1, and AddAttrToCard adds that array onto a clone, so
 * the source card's stats are never changed. CardCompare orders cards for display.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Vocation codes; CardCompare uses the literal 5 (ExpType) to sort experience cards after all
/// others.
/// </summary>
public class CardVocationType
{
    public const int None = 0;
    public const int WaterType = 1;
    public const int FireType = 2;
    public const int WindType = 3;
    public const int ThunderType = 4;
    public const int ExpType = 5;

}

public class Card
{
    /// <summary>
    /// A new card starts at level 1, and every other property keeps its default.
    /// </summary>
    public Card()
    {
        level = 1;
    }

    /// <summary>
    /// GetClone uses this copy constructor. It does not copy surplusBlood, baseCritMultiple, the
    /// length fields, dropSymbol, monsterId, isInBattleArray or the private resourceId. A clone
    /// therefore has isInBattleArray 0 and reads ResourceId again from CardBaseData.
    /// </summary>
    public Card(Card temp)
    {
        cardId = temp.cardId;
        playerId = temp.playerId;
        symbol = temp.symbol;
        level = temp.level;
        quality = temp.quality;
        exp = temp.exp;
        blood = temp.blood;
        atk = temp.atk;
        phyDef = temp.phyDef;
        magicDef = temp.magicDef;
        hitRate = temp.hitRate;
        dodgeRate = temp.dodgeRate;
        critRate = temp.critRate;
        penetrate = temp.penetrate;
        shield = temp.shield;
        provenance = temp.provenance;
        mark = temp.mark;
        specialSkill = temp.specialSkill;
        slotNo = temp.slotNo;
        count = temp.count;
        critMultiple = temp.critMultiple;
        opposeCrit = temp.opposeCrit;
    }

    //卡牌id
    public int cardId
    {
        get;
        set;
    }
    // 用户卡牌对应的角色id
    public int playerId
    {
        get;
        set;
    }

    //卡牌编号
    public int symbol
    {
        get;
        set;
    }

    //当前的卡牌等级，这个等级和玩家用元宝强化卡牌有关的
    public int level
    {
        get;
        set;
    }

    //卡牌品阶，这个品阶和玩家使用师魂进化有关的1激活  2激活  3激活  4激活  5未激活 6未激活 7未激活 8未激活 9未激活 10激活 0未激活
    public int quality
    {
        get;	
        set;
    }

    //经验
    public int exp
    {
        get;
        set;
    }

    //气血
    public int blood
    {
        get;
        set;
    }

    //剩余气血
    public int surplusBlood
    {
        get;
        set;
    }

    //攻击
    public int atk
    {
        get;
        set;
    }

    //武防
    public int phyDef
    {
        get;
        set;
    }

    //法防
    public int magicDef
    {
        get;
        set;
    }

    //命中
    public double hitRate
    {
        get;
        set;
    }

    //闪避
    public double dodgeRate
    {
        get;
        set;
    }

    //暴击
    public double critRate
    {
        get;
        set;
    }

    //暴击伤害倍率
    public int critMultiple
    {
        get;
        set;
    }
    // 基础暴击倍率
    public int  baseCritMultiple { get; set; }

    //反暴
    public int opposeCrit
    {
        get;
        set;
    }

    //穿透
    public double penetrate
    {
        get;
        set;
    }

    //法盾
    public double shield
    {
        get;
        set;
    }

    //卡牌来源
    public string provenance
    {
        get;
        set;
    }

    //数量
    public int count{ get; set; }
   
    //标记
    public int mark
    {
        get;
        set;
    }

    //特殊技能
    public int specialSkill
    {
        get;
        set;
    }

	//气血最大级数
	public int bloodLength{ get; set; }
	
	//攻击的长度
	public int atkLength{ get; set; }
	
	//武防的长度
	public int phyDefLength{ get; set; }
	
	//法防的长度
	public int magicDefLength{ get; set; }
    //槽位编号
    public int slotNo { get; set; }

    public int dropSymbol { get; set; }
	
    public int price
    {
        // Like name, source, vocation, energyInit, talent and the two skill ids, price goes
        // through the CardBaseData getter, so each read does a new lookup by symbol.
        get { return CardBaseData.price; }
    }
	
    //特技名称
    public string normalSkillName
    {
        get
        {
            return GetSkillName(normalSkill);
        }
    }	

    //特技描述
    public string normalSkillDescription
    {
        get
        {
            return GetSkillDescription( normalSkill );
        }
    }

    //面板技能名称
    public string majorSkillName
    {
        get
        {
            return GetSkillName(majorSkill);
        }
    }

    //面板技能描述
    public string majorSkillDescription
    {
        get
        {
            return GetSkillDescription(majorSkill);
        }
    }

    //特殊技能描述
    public string specialSKillDescription
    {
        get
        {
			return GetSkillDescription( specialSkill );
        }
    }

    //特殊技能名称
    public string specialSkillName
    {
        get
        {
            // A specialSkill of 0 means none and shows as "无". The normal and major skill names
            // have no such check and give an empty string when no skill row is found.
            if( specialSkill != 0 )
            {
				return GetSkillName( specialSkill );
            }
            else
                return "无";
        }
    }

    //名称
    public string name
    {
        get
        {
            return CardBaseData.name;
        }
    }

    //证件照编号
    public int ResourceId
    {
        get
        {
            // 0 means unset. The getter then copies CardBaseData.resourceId into the field and
            // keeps it, so later reads skip the lookup unless that value was also 0.
            if (resourceId == 0)
            {
                resourceId = CardBaseData.resourceId;
            }
            return resourceId;
        }
        set
        {
            resourceId = value;
        }
    }

    //来源
    public string source
    {
        get
        {
			return CardBaseData.source;
        }
    }

    //卡牌属性
    public int vocation
    {
        get
        {
			return CardBaseData.vocation;
        }
    }

    //初始怒气
    public int energyInit
    {
        get
        {
            return CardBaseData.energyInit;
        }
    }

    //师魂  (1槽  2槽  3槽  4槽  5槽  6槽  7槽  8槽  9槽  10槽  0不激活）
    public int talent
    {
        get
        {
			return CardBaseData.talent;
        }
    }
	//普通攻击Id
	public int normalSkill{
		get{ return CardBaseData.normalSkill; }
	}
	//特殊技能Id
	public int majorSkill{
		get{ return CardBaseData.majorSkill; }
	}
    
	
	private int resourceId;
	
	private int mMonsterId;
	public int monsterId{ 
		get{ return this.mMonsterId; }
		set{ 
			mMonsterId = value; 
			// A non-zero monster id also overwrites cardId, while setting 0 leaves cardId
			// unchanged.
			if( value != 0 )
			{
				this.cardId = value;	
			}
		}
	}
	
	public bool isMonster()
	{
		// A monster has a positive monsterId and no owning player, meaning a playerId of 0 or
		// below.
		return monsterId > 0 && playerId <= 0;
	}
	private CardBaseData cardBaseData;
	public CardBaseData CardBaseData
	{
		get
		{
			// Every read queries by symbol again and overwrites the field, so a value passed to
			// the setter is replaced on the next read. A missing row yields a blank CardBaseData,
			// not null.
			cardBaseData = SQLiteDataManager.GetInstance().GetCardBySymbol( symbol );
			if( cardBaseData == null )
			{
				cardBaseData = new CardBaseData();
			}
            return cardBaseData;
		}
		set
		{
			this.cardBaseData = value;
		}
	}
	
	/// <summary>
	/// Copies another card's stored fields into this card in place. Unlike the copy constructor, it
	/// carries ResourceId, read through temp's getter, so it falls back to temp's CardBaseData
	/// value when temp's field is 0. It does not copy count.
	/// </summary>
	public void setCardInfo( Card temp )
	{
        cardId = temp.cardId;
        playerId = temp.playerId;
        symbol = temp.symbol;
        level = temp.level;
        quality = temp.quality;
        exp = temp.exp;
        blood = temp.blood;
        atk = temp.atk;
        phyDef = temp.phyDef;
        magicDef = temp.magicDef;
        hitRate = temp.hitRate;
        dodgeRate = temp.dodgeRate;
        critRate = temp.critRate;
        critMultiple = temp.critMultiple;
        opposeCrit = temp.opposeCrit;
        penetrate = temp.penetrate;
        shield = temp.shield;
        provenance = temp.provenance;
        mark = temp.mark;
        ResourceId = temp.ResourceId;
        specialSkill = temp.specialSkill;
        slotNo = temp.slotNo;
	}

    /**
     * 将CardBaseData的数值转为Card的数值
     */
    public static Card ValueToCard(CardBaseData temp)
    {
        // A null argument still returns a new level-1 card with default fields. Otherwise the
        // table's base stats go into the live stat fields, and cardId and playerId stay 0.
        Card card = new Card();
        if (temp == null)
        {
            return card;
        }
        card.symbol = temp.symbol;
        card.level = temp.level;
		card.quality = temp.quality;		
		card.blood = temp.baseBlood;
		card.atk = temp.baseAtk;
		card.phyDef = temp.basePhyDef;
		card.magicDef = temp.baseMagicDef;
		card.hitRate = temp.baseHitRate;
		card.dodgeRate = temp.baseDodgeRate;
		card.critRate = temp.baseCritRate;
		card.penetrate = temp.penetrate;
		card.shield = temp.shield;
		card.provenance = temp.provenance;
		card.mark = temp.mark;

		card.ResourceId = temp.resourceId;
        card.critMultiple = temp.baseCritMultiple;
        card.opposeCrit = temp.baseOpposeCrit;
        return card;
    }

    public static void CopyValueToCard(CardBaseData temp, Card result)
    {
        // Uses the same mapping as ValueToCard, but writes into an existing card. If either
        // argument is null, nothing changes.
        if (temp == null || result == null)
        {
            return;
        }
        result.symbol = temp.symbol;
        result.level = temp.level;
        result.quality = temp.quality;
        result.blood = temp.baseBlood;
        result.atk = temp.baseAtk;
        result.phyDef = temp.basePhyDef;
        result.magicDef = temp.baseMagicDef;
        result.hitRate = temp.baseHitRate;
        result.dodgeRate = temp.baseDodgeRate;
        result.critRate = temp.baseCritRate;
        result.penetrate = temp.penetrate;
        result.shield = temp.shield;
        result.provenance = temp.provenance;
        result.mark = temp.mark;
        result.ResourceId = temp.resourceId;
        result.critMultiple = temp.baseCritMultiple;
        result.opposeCrit = temp.baseOpposeCrit;
    }

    /**
     * 获取卡牌的复制
     */
    public Card GetClone()
    {
        Card result = new Card( this );
        return result;
    }

    private string GetSkillName(int skillId)
    {
        // Returns an empty string when the id has no skill row.
        Skill skill = SQLiteDataManager.GetInstance().GetSkillById(skillId);
        if (skill != null)
        {
            return skill.name;
        }
        return string.Empty;
    }

    private string GetSkillDescription(int skillId)
    {
        return SQLiteDataManager.GetInstance().GetSkillDescriptionById(skillId);
    }

    public override bool Equals(Object obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Cards are equal when their cardId matches, whatever their other fields hold. A non-Card
        // argument gives false.
        Card temp = obj as Card;
        if (temp == null)
        {
            return false;
        }
        return this.cardId == temp.cardId;
    }

    /// <summary>
    /// Uses the stats of the card that is passed in, not this one. The special skill's
    /// fightingPower counts only when specialSkill is non-zero and the skill row exists. critRate
    /// is truncated to int, and CritMultipleMinus (1200) is subtracted from critMultiple first, so
    /// 1500 becomes 300. cardSpecialPower is always passed as 300.
    /// </summary>
    public int GetFightPower(Card card)
    {
        int specialPower = 0;
        if (card.specialSkill != 0)
        {
            Skill skill = SQLiteDataManager.GetInstance().GetSkillById(card.specialSkill);
            if (skill != null)
            {
                specialPower = skill.fightingPower;
            }
        }

        return GameUtils.CalculateFightPower(card.blood, card.atk, card.phyDef, card.magicDef, (int)card.critRate, card.opposeCrit, card.critMultiple - CritMultipleMinus, specialPower, cardSpecialPower);
    }

    #region 灵犀功法

    public const float cardSpecialPower = 300;

    /// <summary>
    /// Lineup state. GetXianYuanAppend grants XianYuan bonuses only when this is 1, and CardCompare
    /// orders the states 1, then 2, then 0. Clones get 0.
    /// </summary>
    public int isInBattleArray;

    public const int CritMultipleMinus = 1200;

    /// <summary>
    /// Returns a clone with the attribute-skill bonuses added; this card keeps its own stats.
    /// </summary>
    public Card GetAttrSkillAppendCard()
    {
        int[] attrAppend = GetAttrSkillAppend(this);
        return AddAttrToCard(this, attrAppend);
    }

    /// <summary>
    /// If isValide is given, it receives one status per XianYuan condition group from
    /// GetXianYuanAppend.
    /// </summary>
    public Card GetXianYuanAppendCard(List<int> isValide = null)
    {
        int[] attrAppend = GetXianYuanAppend(this, isValide);
        return AddAttrToCard(this, attrAppend);

    }

    public Card GetAllAttrAppendCard(List<int> isValide = null)
    {
        // Both bonus arrays are computed from this card's unmodified stats, not from the
        // intermediate card, so ratio bonuses do not compound. For example, with blood 1000 and a
        // ratio row of 100 from each source, each adds 100, giving 1200.
        Card card = this;
        int[] xianyuanAppend = GetXianYuanAppend(this, isValide);
        card = AddAttrToCard(card, xianyuanAppend);
        int[] attrSkillAppend = GetAttrSkillAppend(this);
        card = AddAttrToCard(card, attrSkillAppend);
        return card;
    }

    public int GetFightPowerAttrAppend()
    {
        // No isValide list is passed, so the per-group statuses are discarded.
        Card card = GetAllAttrAppendCard();
        return GetFightPower(card);
    }

    //将属性添加到卡牌上
    private Card AddAttrToCard(Card card, int[] attr)
    {
        // Returns null for a null card or for an array shorter than 10. Slots 0 to 6 map in stat
        // order. Slot 7 goes to critMultiple and slot 8 to opposeCrit. Slot 9 is never applied.
        if (card == null || attr.Length < 10)
        {
            return null;
        }
        Card result = card.GetClone();
        result.blood += attr[0];
        result.atk += attr[1];
        result.phyDef += attr[2];
        result.magicDef += attr[3];
        result.hitRate += attr[4];
        result.dodgeRate += attr[5];
        result.critRate += attr[6];

        result.opposeCrit += attr[8];
        result.critMultiple += attr[7];

        return result;
    }

    //计算获取英雄加持属性
    private int[] GetXianYuanAppend(Card card, List<int> isValide = null)
    {
        // Ten slots indexed by attrKey - 1, in the same layout that AddAttrToCard reads.
        int[] attr = new int[10]; 
        //判断这个元素是否合法，非0表示合法
        if (card == null || card.isInBattleArray != 1)
        {
            return attr;
        }
        XianYuanData xianyuanData = SQLiteDataManager.GetInstance().GetXianYuanByCardMark(card.mark);
        if (xianyuanData == null)
        {
            return attr;
        }
        // The caller's list is cleared and refilled with one Valide entry per attrId. The loop
        // below runs over quality.Count and indexes both lists with the same i, so attrId and
        // quality must have equal lengths.
        if (isValide == null)
        {
            isValide = new List<int>();
        }
        else
        {
            isValide.Clear();
        }
        for (int i = 0; i < xianyuanData.attrId.Count; i++)
        {
            isValide.Add(ValideType.Valide);
        }
        // The lineup, this card's sutras and the pills of its slot are fetched once and shared by
        // all groups. The pill slot is the card's lineup position plus one.
        List<Card> cardList = CardDataManager.GetInstance().GetCardInBattleArray();
        List<Sutra> sutraList = BattleArrayDataManager.GetInstance().GetSutraByCard(card.cardId);
        List<PillData> pillList = PillDataManager.GetInstance().GetPillDataListBySlot(BattleArrayDataManager.GetInstance().GetCardPosInBattleArray(card.cardId) + 1);

        for (int i = 0; i < xianyuanData.quality.Count; i++)
        {
            // A group whose required quality is above the card's quality, after conversion by
            // GameUtils.getQuality, is marked Invalide without checking its conditions.
            bool qualityIsValide = GameUtils.getQuality(card.quality) >= xianyuanData.quality[i];
            if (qualityIsValide == false)
            {
                isValide[i] = ValideType.Invalide;
            }
            else
            {
                //判断是否合法
                List<XianYuanConfigData> xianyuanConfigDataList = SQLiteDataManager.GetInstance().GetXianYuanConfigById(xianyuanData.attrId[i]);

                for (int k = 0; k < xianyuanConfigDataList.Count; k++)
                {
                    XianYuanConfigData config = xianyuanConfigDataList[k];
                    // Each check returns Valide (1) or Invalide (0), so &= keeps 1 only while
                    // every condition passes, and the first failure ends the loop. A type with no
                    // case leaves the status unchanged. A group with no condition rows stays
                    // Valide.
                    switch (config.type)
                    {
                        case XianYuanType.CardType:
                            isValide[i] &= IsValideCard(config, cardList);
                            break;
                        case XianYuanType.SpriteSkillType:
                            isValide[i] &= IsValideSpriteSkill(config, SpriteSkillDataManager.GetInstance().GetEquipedSpriteSkill());
                            break;
                        case XianYuanType.SutraType:
                            isValide[i] &= IsValideSutra(config, sutraList);
                            break;
                        case XianYuanType.SpecialSkillType:
                            isValide[i] &= IsValideSpecialSkill(config, card.specialSkill);
                            break;
                        case XianYuanType.PillType:
                            isValide[i] &= IsValidePill(config, pillList);
                            break;
                        case XianYuanType.RefineType:
                            isValide[i] &= IsValideRefine(config, sutraList);
                            break;
                    }
                    if (isValide[i] == ValideType.Invalide)
                    {
                        break;
                    }
                }
                // A group that passed the quality gate but failed a condition is stored as
                // QualityValide (3), which separates it from a quality failure. It still grants no
                // bonus.
                if (isValide[i] == ValideType.Invalide && qualityIsValide == true)
                {
                    isValide[i] = ValideType.QualityValide;
                }

                // Only a fully valid group adds bonuses. Every attribute row under its attrId goes
                // through GetAttrAppend into the shared array.
                if (isValide[i] == ValideType.Valide)
                {
                    //计算属性加成
                    List<AttrConfigData> attrConfigData = new List<AttrConfigData>();
                    SQLiteDataManager.GetInstance().GetAttrConfig(xianyuanData.attrId[i], attrConfigData);
                    for (int j = 0; j < attrConfigData.Count; j++)
                    {
                        GetAttrAppend(attrConfigData[j], card, sutraList, attr);
                    }
                }
            }
        }

        return attr;
    }

    private int IsValideCard(XianYuanConfigData config, List<Card> cardInBattleArray)
    {
        // Only the first lineup card with the matching mark is tested. If that card's quality is
        // too low, the result is Invalide even if a later card with the same mark would pass.
        for (int i = 0; i < cardInBattleArray.Count; i++)
        {
            if (cardInBattleArray[i].mark == config.mark)
            {
                if (GameUtils.getQuality(cardInBattleArray[i].quality) >= config.quality)
                {
                    return ValideType.Valide;
                }
                else
                {
                    return ValideType.Invalide;
                }
            }
        }
        return ValideType.Invalide;
    }

    private int IsValideSpriteSkill(XianYuanConfigData config, List<int> equipedSkill)
    {
        // Here config.mark is a skill mark and config.quality is a minimum skill level. Any
        // equipped skill that meets both passes.
        for (int i = 0; i < equipedSkill.Count; i++)
        {
            Skill skill = SQLiteDataManager.GetInstance().GetSkillById( equipedSkill[i]);
            if (skill.mark == config.mark && skill.level >= config.quality)
            {
                return ValideType.Valide;
            }
        }
        return ValideType.Invalide;
    }

    private int IsValideSutra(XianYuanConfigData config, List<Sutra> equipedSutra)
    {
        // Passes when any of the card's sutras has a symbol equal to config.mark. config.quality
        // is not used here.
        for (int i = 0; i < equipedSutra.Count; i++)
        {
            if (equipedSutra[i].symbol == config.mark)
            {
                return ValideType.Valide;
            }
        }
        return ValideType.Invalide;
    }

    private int IsValideSpecialSkill(XianYuanConfigData config, int skillSymbol)
    {
        // 0 means no special skill, as in specialSkillName.
        if (skillSymbol == 0)
        {
            return ValideType.Invalide;
        }
        Skill skill = SQLiteDataManager.GetInstance().GetSkillById(skillSymbol);
        if (skill == null)
        {
            return ValideType.Invalide;
        }
        if (skill.mark == config.mark && skill.level >= config.quality)
        {
            return ValideType.Valide;
        }
        return ValideType.Invalide;
    }

    private int IsValidePill(XianYuanConfigData config, List<PillData> equipedPill)
    {
        // Counts the pills whose propsSymbol equals config.mark and passes once the count reaches
        // config.quality, so a quality of 2 needs two matching pills. Because the count is checked
        // only after a match, a quality of 0 or less still needs one match.
        int count = 0;
        for (int i = 0; i < equipedPill.Count; i++)
        {
            if (equipedPill[i].propsSymbol == config.mark )
            {
                count++;
                if (count >= config.quality)
                {
                    return ValideType.Valide;
                }
            }
        }
        return ValideType.Invalide;
    }

    private int IsValideRefine(XianYuanConfigData config, List<Sutra> equipedSutra)
    {
        // Here config.mark is a minimum starLevel and config.quality is a sutra count. For
        // example, mark 3 with quality 2 passes when at least two sutras have starLevel 3 or
        // higher.
        int count = 0;
        for (int i = 0; i < equipedSutra.Count; i++)
        {
            if (equipedSutra[i].starLevel >= config.mark)
            {
                count++;
                if (count >= config.quality)
                {
                    return ValideType.Valide;
                }
            }
        }
        return ValideType.Invalide;
    }

    //计算获取体系技加持属性
    private int[] GetAttrSkillAppend(Card card)
    {
        // Uses the same ten-slot layout as GetXianYuanAppend. The data manager chooses which rows
        // apply, and a null list gives all zeros.
        int[] result = new int[10];
        if (card == null)
        {
            return result;
        }
        List<AttrConfigData> attrConfigDataList = SQLiteDataManager.GetInstance().GetCardValideAttrConfig(card);
        if (attrConfigDataList == null)
        {
            return result;
        }
        List<Sutra> equipedSutra = BattleArrayDataManager.GetInstance().GetSutraByCard(card.cardId);
        for (int i = 0; i < attrConfigDataList.Count; i++)
        {
            GetAttrAppend(attrConfigDataList[i], card, equipedSutra, result);
        }
        return result;
    }

    //计算属性的增幅
    private void GetAttrAppend(AttrConfigData attrConfig, Card card, List<Sutra> sutras, int[] result)
    {
        // A CardType row scales this card's own stat. Any other addToType sums the bonus over each
        // of the card's sutras. The double result is truncated to int before it is added into slot
        // attrKey - 1.
        if (attrConfig.addToType == AddAttrType.CardType)
        {
			// 加到卡牌身上
            result[attrConfig.attrKey - 1] += (int)GetAttrAppend(attrConfig, card);
        }
        else
        {
			// 加到功法上
            result[attrConfig.attrKey - 1] += (int)GetAttrAppend(attrConfig, sutras);
        }
    }

    private double GetAttrAppend(AttrConfigData attrSkill, Card card)
    {
        double result = 0;
        // Picks the card stat named by attrKey. A key with no case here contributes 0.
        switch (attrSkill.attrKey)
        {
            case AttrType.BloodType:
                result += GetAttrAppend(attrSkill, card.blood);
                break;
            case AttrType.AttackType:
                result += GetAttrAppend(attrSkill, card.atk);
                break;
            case AttrType.PhyDefType:
                result += GetAttrAppend(attrSkill, card.phyDef);
                break;
            case AttrType.MagicDefType:
                result += GetAttrAppend(attrSkill, card.magicDef);
                break;
            case AttrType.HitRateType:
                result += GetAttrAppend(attrSkill, card.hitRate);
                break;
            case AttrType.DodgeRateType:
                result += GetAttrAppend(attrSkill, card.dodgeRate);
                break;
            case AttrType.CritRateType:
                result += GetAttrAppend(attrSkill, card.critRate);
                break;
            
            case AttrType.OpposeCritType:
                result += GetAttrAppend(attrSkill, card.opposeCrit);
                break;		
            case AttrType.CritMultipleType:
                result += GetAttrAppend(attrSkill, card.critMultiple);
                break;
        }
        return result;
    }

    private double GetAttrAppend(AttrConfigData attrSkill, List<Sutra> struas)
    {
        // An empty or null sutra list gives 0. A fixed-value row adds attrValue once per sutra, so
        // 50 with three sutras gives 150.
        if (struas == null || struas.Count <= 0)
        {
            return 0;
        }
        double result = 0;
        for (int i = 0; i < struas.Count; i++)
        {
			switch (attrSkill.attrKey)
            {
                case AttrType.BloodType:
                    result += GetAttrAppend(attrSkill, struas[i].blood);
                    break;
                case AttrType.AttackType:
                    result += GetAttrAppend(attrSkill, struas[i].atk);
                    break;
                case AttrType.PhyDefType:
                    result += GetAttrAppend(attrSkill, struas[i].phyDef);
                    break;
                case AttrType.MagicDefType:
                    result += GetAttrAppend(attrSkill, struas[i].magicDef);
                    break;
                case AttrType.HitRateType:
                    result += GetAttrAppend(attrSkill, struas[i].hitRate);
                    break;
                case AttrType.DodgeRateType:
                    result += GetAttrAppend(attrSkill, struas[i].dodgeRate);
                    break;
                case AttrType.CritRateType:
                    result += GetAttrAppend(attrSkill, struas[i].critRate);
                    break;
				   
                case AttrType.OpposeCritType:
                    result += GetAttrAppend(attrSkill, struas[i].opposeCrit);
                    break;
                case AttrType.CritMultipleType:
                    result += GetAttrAppend(attrSkill, struas[i].critMultiple);
                    break;
            }		  		
        }
        return result;
    }

    private double GetAttrAppend(AttrConfigData attrSkill, double baseValue)
    {
        double result=0;
        // FixedValueType ignores the base stat. Any other type is a per-mille ratio, so attrValue
        // 150 on a base of 2000 gives 2000 * 0.15 = 300. The division is done in float.
        if (attrSkill.attrType == AttrAppendType.FixedValueType)
        {
            result = attrSkill.attrValue;
        }
        else
        {
            result = baseValue * (attrSkill.attrValue / 1000F);
        }
        return result;
    }


    #endregion



}
//对Card进行排序
public class CardCompare : IComparer<Card>
{

    //比较结果，若小，则返回负数；若相等，则返回0；则大，则返回正数
    public int Compare(Card m, Card n)
    {
        // Lineup state comes first: 1 sorts before the others, 2 sorts after 1 but before 0, and 0
        // sorts last. Pairs with the same state fall through to the next rules.
        if (m.isInBattleArray == 1 && n.isInBattleArray != 1)
        {
            return -1;
        }
        if (m.isInBattleArray == 2)
        {
            if (n.isInBattleArray == 0)
            {
                return -1;
            }
            else if (n.isInBattleArray == 1)
            {
                return 1;
            }
        }
        if (m.isInBattleArray == 0 && n.isInBattleArray != 0)
        {
            return 1;
        }


        // Within the same state, vocation 5 cards go after all the others.
        if (m.vocation != 5 && n.vocation == 5)
        {
            return -1;
        }
        if (m.vocation == 5 && n.vocation != 5)
        {
            return 1;
        }

        // Next comes higher converted quality first, then higher level, then names in descending
        // string.Compare order.
        int mValue = GameUtils.getQuality(m.quality);
        int nValue = GameUtils.getQuality(n.quality);

        if (mValue > nValue)
            return -1;
        if (mValue == nValue)
        {
            if (m.level > n.level)
                return -1;

            if (m.level == n.level)
            {
                int rt = string.Compare(m.name, n.name);
                if (rt > 0)
                {
                    return -1;
                }
                else if (rt == 0)//首先其实应该不会出现比较结果为0的情况
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
                return 1;
        }

        // Reached only when m's converted quality is lower, so m is placed after n.
        return 1;
    }
}
