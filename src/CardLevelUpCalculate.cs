/*
 * Works out the result of feeding cards to a main card. CalculateCardLevelUp adds up the
 * experience and mana cost of the consumed cards, then walks the main card up levels using the
 * per-level exp table from SQLiteDataManager, stopping at the level cap, and recalculates its four
 * stats on a clone.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Output of CalculateCardLevelUp; wasteCards is the caller's list itself, not a copy.
/// </summary>
public class CardLevelUpCalcateResult
{

    public Card originalCard;
    public Card newCard;
    public List<Card> wasteCards;
    public int expGet;
    public int expendMp;
    public CardLevelUpCalcateResult()
    {
    }
}

public class CardLevelUpCalculate
{

    private CardLevelUpCalculate()
    {
    }

    /// <summary>
    /// Created on the first GetInstance call and reused after that; CardEvolveCalculalte also
    /// reaches this class through GetInstance.
    /// </summary>
    private static CardLevelUpCalculate instance = null;

    public static CardLevelUpCalculate GetInstance()
    {
        if (instance == null)
        {
            instance = new CardLevelUpCalculate();
        }
        return instance;
    }

    /// <summary>
    /// 获取升级所需经验
    /// </summary>
    /// <returns>The needed exp in current level.</returns>
    /// <param name="quality">Quality.</param>
    /// <param name="currentLevel">Current level.</param>
    public int GetNeededExpInCurrentLevel(int currentLevel, int quality)
    {
        return SQLiteDataManager.GetInstance().GetNeedExpInCurrentLevel(currentLevel, quality);
    }

    /// <summary>
    /// 获取最高级.
    /// </summary>
    /// <returns>The max level.</returns>
    /// <param name="quality">Quality.</param>
    public int GetMaxLevel(int quality)
    {
        return SQLiteDataManager.GetInstance().GetCardMaxLevel(quality);
    }

    /// <summary>
    /// The worth sums the exp needed for every level below the card's own, adds its current exp,
    /// takes 60% and adds baseExp. With baseExp 100, level 3, costs of 50 and 80, and exp 20, that
    /// gives 100 + 0.6 * 150 = 190.
    /// </summary>
    public int CalculateCardExp(Card card)
    {
        int exp = 0;
        int baseExp = 0;
        // If the symbol has no row, baseExp stays 0 and only the accumulated exp counts.
        CardBaseData cardBaseData = SQLiteDataManager.GetInstance().GetCardBySymbol(card.symbol);
        if (cardBaseData != null)
        {
            baseExp = cardBaseData.baseExp;
        }

        int cardCurrentExp = 0;
        for (int i = 1; i < card.level; i++)
        {
            cardCurrentExp += GetNeededExpInCurrentLevel(i, card.quality);
        }
        cardCurrentExp += card.exp;

        exp = Mathf.RoundToInt(baseExp + cardCurrentExp * 0.6f);
        
        return exp;
    }

    /// <summary>
    /// An empty list gives 0.
    /// </summary>
    public int CalculateExpGot(List<Card> waste)
    {
        int exp = 0;
        foreach (Card card in waste)
        {
            exp += CalculateCardExp(card);
        }
        GLogger.Log("Exp_2======" + exp);
        return exp;
    }

    /// <summary>
    /// Each card adds a tenth of its worth, rounded, so 57 gives 6 and 9 gives 1.
    /// </summary>
    public int CalculateExpendMp(List<Card> waste)
    {
        int mp = 0;
        foreach (Card card in waste)
        {
            // Rounding is done per card before summing, so two cards worth 14 each cost 1 + 1 = 2,
            // while rounding their total of 28 would give 3.
            mp += Mathf.RoundToInt(CalculateCardExp(card) / 10f);
        }
        return mp;
    }

    /// <summary>
    /// Returns baseValue + lengthValue * (upLevel - 1), rounded; for example, 100 with growth 12 at
    /// level 5 gives 148. originalLevel plays no part in the result.
    /// </summary>
    public int CalculateCardProperty(int baseValue, int lengthValue, int upLevel, int originalLevel)
    {
        double dataDouble;
        //同类型卡对应属性算法 = 基础值 + (当前等级 - 1) * 递增值
        dataDouble = baseValue + lengthValue * (upLevel - 1); 
        int intDataInt = Mathf.RoundToInt((float)dataDouble);
        return intDataInt;
    }


    private Card CalculateNewCardInfo(Card originalCard, int expGot, int maxLevel)
    {
        // Exp is treated as progress within the current level, not a lifetime total; the loop
        // spends it level by level.
        int oldTotalExp = originalCard.exp;
        
        int newTotalExp = originalCard.exp + expGot;
        int newLevel = originalCard.level;
        int newNeedExp = GetNeededExpInCurrentLevel(newLevel, originalCard.quality);
        // Each pass pays off the current level's cost and moves up. With level 1, exp 10, 100
        // gained and costs of 50 and 80, the total of 110 becomes level 2 with 60 left, which is
        // short of 80. A cost of 0 or less ends the loop, so a table with no cost for a level
        // cannot make it spin.
        while (newTotalExp >= newNeedExp && newNeedExp > 0)
        {
            newLevel++;
            newTotalExp -= newNeedExp;
            newNeedExp = GetNeededExpInCurrentLevel(newLevel, originalCard.quality);
            // Once the cap is reached, leftover exp is cleared to 0, which is below any positive
            // cost, so the loop ends there.
            if (newLevel >= maxLevel)
            {
                GLogger.Log("CardLevelMax!");
                newTotalExp = 0;
            }
        }
        //计算新卡牌的等级和经验后
        //计算新卡牌的HP/ATK/Def/MagicDef

        Card cardInfo = originalCard.GetClone();
        cardInfo.level = newLevel;
        cardInfo.exp = newTotalExp;

        // Stats are rebuilt from the template for the new level rather than added to the old
        // values, so the result depends only on the template and the level.
        CardBaseData originalCardBaseData = SQLiteDataManager.GetInstance().GetCardBySymbol(cardInfo.symbol);
        if (originalCardBaseData != null)
        {
            cardInfo.blood = CalculateCardProperty(originalCardBaseData.baseBlood, originalCardBaseData.bloodLength, cardInfo.level, originalCard.level);
            cardInfo.atk = CalculateCardProperty(originalCardBaseData.baseAtk, originalCardBaseData.atkLength, cardInfo.level, originalCard.level);
            cardInfo.phyDef = CalculateCardProperty(originalCardBaseData.basePhyDef, originalCardBaseData.phyDefLength, cardInfo.level, originalCard.level);
            cardInfo.magicDef = CalculateCardProperty(originalCardBaseData.baseMagicDef, originalCardBaseData.magicDefLength, cardInfo.level, originalCard.level);
        }
        else
        {
            // With no template row, every stat comes out as 0.
            cardInfo.blood = CalculateCardProperty(0, 0, cardInfo.level, originalCard.level);
            cardInfo.atk = CalculateCardProperty(0, 0, cardInfo.level, originalCard.level);
            cardInfo.phyDef = CalculateCardProperty(0, 0, cardInfo.level, originalCard.level);
            cardInfo.magicDef = CalculateCardProperty(0, 0, cardInfo.level, originalCard.level);
        }
        return cardInfo;
    }

    /// <summary>
    /// The order matters only in that the exp total must exist before CalculateNewCardInfo uses it;
    /// the mana cost is computed on its own from the same list.
    /// </summary>
    public CardLevelUpCalcateResult CalculateCardLevelUp(Card main, List<Card> waste, int cardMaxLevel)
    {
        CardLevelUpCalcateResult result = new CardLevelUpCalcateResult();
        result.originalCard = main;
        result.wasteCards = waste;
        result.expGet = CalculateExpGot(waste);
        result.expendMp = CalculateExpendMp(waste);
        result.newCard = CalculateNewCardInfo(main, result.expGet, cardMaxLevel);
        return result;
    }

}
