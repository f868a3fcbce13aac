/*
 * Works out what evolving a card costs and what the card becomes. CalculateEvolveResult first
 * builds the requirement from the evolution rule for the card's quality; only if that rule exists
 * does it build the evolved card. Both steps read the shared SQLiteDataManager, and the evolved
 * card's stats come from CardLevelUpCalculate's per-level formula.
 */
using UnityEngine;

/// <summary>
/// Costs copied from a CardEvolutionRule plus the identity of the card being evolved; it is built
/// only by CalculateRequirement.
/// </summary>
public class EvolveRequire
{
    public int cardResourceId;
    public int cardMark;
    public int cardQuality;
    public int cardNum;
    public int cardProfession;
    public int magicPower;
    public int minLevel;
    public int prop;
    public int propNo;
    public EvolveRequire()
    {
    }
}

/// <summary>
/// Bundles the input card, its evolved clone and the requirement; evolvedCard stays null when no
/// rule was found.
/// </summary>
public class CardEvolveCalculateResult
{

    public Card originalCard;
    public Card evolvedCard;
    public EvolveRequire requirement;
    public CardEvolveCalculateResult()
    {
    }
}

public class CardEvolveCalculalte
{

    private CardEvolveCalculalte()
    {
    }

    /// <summary>
    /// Lazily created single instance; GetInstance creates it on first call and returns that object
    /// after that.
    /// </summary>
    private static CardEvolveCalculalte instance = null;

    public static CardEvolveCalculalte GetInstance()
    {
        if (instance == null)
        {
            instance = new CardEvolveCalculalte();
        }
        return instance;
    }

    /// <summary>
    /// A null card gives a null result. A card with no rule gives a result whose requirement and
    /// evolvedCard are both null.
    /// </summary>
    public CardEvolveCalculateResult CalculateEvolveResult(Card card)
    {
        CardEvolveCalculateResult result = null;
        if (card != null)
        {
            result = new CardEvolveCalculateResult();
            result.originalCard = card;
            result.requirement = CalculateRequirement(card);
            if (result.requirement != null)
            {
                result.evolvedCard = CalculateEvolvedCard(card, result.requirement.minLevel);
            }
        }
        return result;
    }

    public Card CalculateEvolvedCard(Card card, int minLevel)
    {
        // Works on a clone so that the caller's card is left unchanged, even when the early return
        // below hands the clone back.
        Card evolvedCard = card.GetClone();

        CardEvolutionRule evolutionRule = SQLiteDataManager.GetInstance().GetCardEvolveInfoFromLocalDB(evolvedCard.quality);
        // The target quality comes from the rule found for the card's current quality, and the new
        // form is the row with the same mark at that quality.
        CardBaseData cardBaseData = SQLiteDataManager.GetInstance().GetCardByMarkAndQuality(evolvedCard.mark, evolutionRule.quality);
        if (cardBaseData == null)
        {
            // With no row for that mark and quality, the clone comes back with its old symbol,
            // quality and stats.
            return evolvedCard;
        }
        evolvedCard.symbol = cardBaseData.symbol;
        evolvedCard.quality = cardBaseData.quality;
        evolvedCard.ResourceId = cardBaseData.resourceId;
        // Stats are recalculated at the card's existing level from the new row, so with base 300,
        // growth 20 and level 10, blood becomes 480.
        evolvedCard.blood = CardLevelUpCalculate.GetInstance().CalculateCardProperty(cardBaseData.baseBlood, cardBaseData.bloodLength, evolvedCard.level, 1);
        evolvedCard.atk = CardLevelUpCalculate.GetInstance().CalculateCardProperty(cardBaseData.baseAtk, cardBaseData.atkLength, evolvedCard.level, 1);
        evolvedCard.phyDef = CardLevelUpCalculate.GetInstance().CalculateCardProperty(cardBaseData.basePhyDef, cardBaseData.phyDefLength, evolvedCard.level, 1);
        evolvedCard.magicDef = CardLevelUpCalculate.GetInstance().CalculateCardProperty(cardBaseData.baseMagicDef, cardBaseData.magicDefLength, evolvedCard.level, 1);
        return evolvedCard;
    }

    public EvolveRequire CalculateRequirement(Card card)
    {
        CardEvolutionRule evolutionRule = SQLiteDataManager.GetInstance().GetCardEvolveInfoFromLocalDB(card.quality);
        EvolveRequire require = null;
        // When no rule matches the card's quality, the method returns null, which
        // CalculateEvolveResult takes to mean the card cannot evolve.
        if (evolutionRule != null)
        {
            require = new EvolveRequire();
            require.cardResourceId = card.ResourceId;
            require.cardMark = card.mark;
            require.cardProfession = card.vocation;
            require.cardQuality = evolutionRule.consumeQuality;
            require.cardNum = evolutionRule.cardNo;
            require.minLevel = evolutionRule.minLevel;
            require.prop = evolutionRule.prop;
            require.propNo = evolutionRule.propNo;
            require.magicPower = evolutionRule.soulPower;
        }
        return require;
    }
}
