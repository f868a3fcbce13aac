/*
 * Replays a multi-wave battle from precomputed result data. Monster waves are queued at
 * construction, and SetBattleData turns the battle procedure into a queue of bouts, each holding a
 * queue of attacks. StartBattle and StartNextBout dequeue a bout and report BoutStart, then
 * PerformNextAttack hands out one attack per call and reports BoutEnd once the bout is empty;
 * IBattleLogicMsg is how control returns to the caller. When bouts run out, the winner decides
 * between the next wave, a won run and a lost run. The other methods read settlement data, and
 * some remove what they match so each drop is handed out once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleLogicUtil
{
    public delegate void CallBackAction();
    /// <summary>
    /// Receiver for the sequencing steps. BoutStart, BattleEnd and DuplicateEnd come from
    /// StartNextBout; PrefromAttack and BoutEnd come from PerformNextAttack.
    /// </summary>
    public interface IBattleLogicMsg
    {
        void BoutStart(int boutNum);
        void PrefromAttack(Attack curAttack);
        void BoutEnd(int boutNum);
        void BattleEnd(int monsterBatchNum);
        void DuplicateEnd(bool isWin);
    }
    private Queue<DuplicateMonsterData> monsterBatchQueue;
    private Queue<BattleBout> boutQueue;
    private Queue<Attack> curBoutAttackQueue;
    /// <summary>
    /// Bout total for the current battle data; the current bout number is boutCount minus the bouts
    /// still queued.
    /// </summary>
    private int boutCount;
    private int monsterBatchCount;
    /// <summary>
    /// 1-based wave number. It is incremented even when no wave is left, so it passes
    /// monsterBatchCount after the last wave is won.
    /// </summary>
    private int curMonsterBatchNum = 0;
    private IBattleLogicMsg msg;
    private BattleData battleData;
    private DuplicateMonsterData curMonsterGroup;

    /// <summary>
    /// The first wave is loaded here, so curMonsterBatchNum is 1 once construction finishes. An
    /// empty list leaves curMonsterGroup null with a count of 0.
    /// </summary>
    public BattleLogicUtil(IBattleLogicMsg msg, List<DuplicateMonsterData> monsterBatchList)
    {
        this.msg = msg;
        GLogger.Log("monsterBatchList = " + monsterBatchList);
        this.monsterBatchQueue = new Queue<DuplicateMonsterData>(monsterBatchList);
        this.monsterBatchCount = monsterBatchQueue.Count;
        NextMonsterGroup();
    }

    /// <summary>
    /// Must be called before StartBattle, because StartNextBout reads battleData. Each call
    /// replaces the bout queue and resets boutCount.
    /// </summary>
    public void SetBattleData(BattleData battleData)
    {
        this.battleData = battleData;
        boutQueue = new Queue<BattleBout>(AttackToBout(battleData.battleProcedure.ToArray()));
        boutCount = boutQueue.Count;
    }

    public BattleData GetBattleData()
    {
        return battleData;
    }

    public bool isWiner()
    {
        if (battleData == null)
        {
            return false;
        }
        return battleData.winner == 1;
    }

    public DuplicateMonsterData GetCurMonsterGroup()
    {
        return curMonsterGroup;
    }

    public int GetMonsterBatchNum()
    {
        return curMonsterBatchNum;
    }

    public int GetMonsterBatchCount()
    {
        return monsterBatchCount;
    }

    private void NextMonsterGroup()
    {
        curMonsterBatchNum++;
        if (monsterBatchQueue.Count > 0)
        {
            curMonsterGroup = monsterBatchQueue.Dequeue();
            monsterBatchQueue.TrimExcess();
        }
    }
    public void StartBattle()
    {
        this.StartNextBout();
    }

    /// <summary>
    /// Example with 3 bouts: the first call leaves 2 queued and reports BoutStart(1). With 2 waves,
    /// winning wave 1 moves to wave 2 and reports BattleEnd(2); winning wave 2 moves to 3 &gt; 2
    /// and reports DuplicateEnd(true).
    /// </summary>
    public void StartNextBout()
    {
        if (boutQueue != null && boutQueue.Count > 0)
        {
            BattleBout curBout = boutQueue.Dequeue();
            boutQueue.TrimExcess();
            // Each bout gets a fresh attack queue, which PerformNextAttack drains.
            curBoutAttackQueue = new Queue<Attack>(curBout.attackArray);
            msg.BoutStart(boutCount - boutQueue.Count);
        }
        else if (battleData.winner == BattleTeam.TeamCamp.OUR_PART)
        {
            NextMonsterGroup();
            if (curMonsterBatchNum > monsterBatchCount)
            {
                msg.DuplicateEnd(true);
            }
            else
            {
                msg.BattleEnd(curMonsterBatchNum);
            }
        }
        else
        {
            msg.DuplicateEnd(false);
        }

    }

    public int getCurrentBout()
    {
        return boutCount - boutQueue.Count;
    }

    /// <summary>
    /// True only after the winning StartNextBout of the final wave has moved the wave number past
    /// the count.
    /// </summary>
    public bool isLastBout()
    {
        return curMonsterBatchNum > monsterBatchCount;
    }

    /// <summary>
    /// With both queues empty, the next PerformNextAttack reports BoutEnd and the next
    /// StartNextBout goes to the result branch.
    /// </summary>
    public void battleToEnd()
    {
        if (boutQueue != null)
        {
            boutQueue.Clear();
        }
        if (curBoutAttackQueue != null)
        {
            curBoutAttackQueue.Clear();
        }
    }

    /// <summary>
    /// Collects enemy-camp targets from the given attack, the rest of this bout and all later
    /// bouts, merged into one entry per camp, index and slot. ToArray lets it read the queues
    /// without dequeuing anything.
    /// </summary>
    public AttackTarget[] getLeftAttackTarget(Attack curAttack)
    {
        List<AttackTarget> result = new List<AttackTarget>();
        for (int j = 0; j < curAttack.objects.Length; j++)
        {
            this.addToList(result, curAttack.objects[j]);
        }

        foreach (Attack attack in curBoutAttackQueue.ToArray())
        {
            for (int i = 0; i < attack.objects.Length; i++)
            {
                this.addToList(result, attack.objects[i]);
            }
        }

        foreach (BattleBout curBout in boutQueue.ToArray())
        {
            foreach (Attack attack in curBout.attackArray)
            {
                for (int i = 0; i < attack.objects.Length; i++)
                {
                    this.addToList(result, attack.objects[i]);
                }
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Non-enemy targets are ignored. A repeat target is folded into the first entry: blood change,
    /// soul, stone and exp are summed, surplusBlood is set to 0, buffs are emptied and isMiss takes
    /// the later value. Example: hits of -30 and -20 on one slot become one entry of -50.
    /// </summary>
    private void addToList(List<AttackTarget> result, AttackTarget targets)
    {
        if (targets.camp != BattleTeam.TeamCamp.ENEMY)
        {
            return;
        }
        bool isExist = false;
        for (int i = 0; i < result.Count; i++)
        {
            AttackTarget curResult = result[i];
            if (curResult.camp == targets.camp && curResult.index == targets.index && curResult.slot == targets.slot)
            {
                curResult.surplusBlood = 0;
                curResult.buffs = new BuffAttack[0];
                curResult.attackerBuffs = new BuffAttack[0];

                curResult.bloodChange += targets.bloodChange;
                curResult.soulPower += targets.soulPower;
                curResult.soulStone += targets.soulStone;
                curResult.exp += targets.exp;
                curResult.isMiss = targets.isMiss;
                if (curResult.dropCards == null)
                {
                    curResult.dropCards = targets.dropCards;
                }
                else if (targets.dropCards != null)
                {
                    // The incoming drops are appended after the first entry's drops.
                    curResult.dropCards = ConcatDrops(curResult.dropCards, targets.dropCards);
                }

                if (curResult.dropSutras == null)
                {
                    curResult.dropSutras = targets.dropSutras;
                }
                else if (targets.dropSutras != null)
                {
                    curResult.dropSutras = ConcatDrops(curResult.dropSutras, targets.dropSutras);
                }

                if (curResult.dropProps == null)
                {
                    curResult.dropProps = targets.dropProps;
                }
                else if (targets.dropProps != null)
                {
                    curResult.dropProps = ConcatDrops(curResult.dropProps, targets.dropProps);
                }
                isExist = true;
            }
        }
        if (!isExist)
        {
            result.Add(targets);
        }
    }

    /// <summary>
    /// Both arrays must be non-null, which the callers check. Lengths 2 and 3 give 5 entries, with
    /// second starting at index 2.
    /// </summary>
    private static T[] ConcatDrops<T>(T[] first, T[] second)
    {
        T[] merged = new T[first.Length + second.Length];
        first.CopyTo(merged, 0);
        second.CopyTo(merged, first.Length);
        return merged;
    }

    public void PerformNextAttack()
    {
        // 本回合内技能序列未完成
        if (curBoutAttackQueue.Count > 0)
        {
            Attack curAttack = curBoutAttackQueue.Dequeue();
            curBoutAttackQueue.TrimExcess();
            msg.PrefromAttack(curAttack);
        }
        else
        {
            // boutQueue does not change during a bout, so this number matches the earlier
            // BoutStart.
            msg.BoutEnd(boutCount - boutQueue.Count);
        }
    }

    /// <summary>
    /// One BattleBout per AttackArray entry; the local boutCount hides the field of the same name.
    /// </summary>
    private BattleBout[] AttackToBout(AttackArray[] attackArray)
    {
        int boutCount = attackArray.GetLength(0);
        BattleBout[] boutArray = new BattleBout[boutCount];
        for (int i = 0; i < boutCount; i++)
        {
            boutArray[i] = new BattleBout(attackArray[i].arr);
        }
        return boutArray;
    }

    /// <summary>
    /// Reads the amount for prop id 24002 from the summary settlement, or 0 when there is no
    /// summary.
    /// </summary>
    public int getTotalStone()
    {
        if (battleData.sumSettleAccounts != null)
        {
            return GameUtils.GetAmountFromProps(battleData.sumSettleAccounts, 24002);
        }
        return 0;
    }

    public int getTotalMoney()
    {
        if (battleData.sumSettleAccounts != null)
        {
            return GameUtils.GetAmountFromProps(battleData.sumSettleAccounts, 24001);
        }
        return 0;
    }

    public int getTotalExp()
    {
        if (battleData.sumSettleAccounts != null)
        {
            return battleData.sumSettleAccounts.exp;
        }
        return 0;
    }

    /// <summary>
    /// Besides returning the cards, it adds the upgrade gift and the cards to the package on every
    /// call.
    /// </summary>
    public List<Card> GetTotalDropCards()
    {
        if (battleData.upgradeGift != null)
            GameUtils.AddAwardToPackge(battleData.upgradeGift, true);
        if (battleData.sumSettleAccounts != null && battleData.sumSettleAccounts.cards != null)
        {
            CardDataManager.GetInstance().AddCardsInPackage(battleData.sumSettleAccounts.cards);
            return battleData.sumSettleAccounts.cards;
        }
        return null;
    }
    public List<ExpCardData> GetTotalDropExpCards()
    {
        if (battleData.sumSettleAccounts != null && battleData.sumSettleAccounts.expCards != null)
        {
            CardDataManager.GetInstance().AddExpCardInPackage(battleData.sumSettleAccounts.expCards);
            return battleData.sumSettleAccounts.expCards;
        }
        return null;
    }

    public List<Sutra> GetTotalDropSutras()
    {
        if (battleData.sumSettleAccounts != null)
        {
            SutraDataManager.GetInstance().AddSutrasInPackage(battleData.sumSettleAccounts.sutras);
            return battleData.sumSettleAccounts.sutras;
        }
        return null;
    }

    /// <summary>
    /// Merges entries by symbol and sums their counts, then adds the result to the package.
    /// Example: [(7,2),(9,1),(7,3)] becomes [(7,5),(9,1)]. The sums are written into the first
    /// matching entry object, which is also an element of sumSettleAccounts.props.
    /// </summary>
    public List<DropPropData> GetTotalDropProps()
    {
        List<DropPropData> dropPropList = null;
        if (battleData.sumSettleAccounts != null && battleData.sumSettleAccounts.props != null)
        {
            dropPropList = new List<DropPropData>();
            List<DropPropData> propsTmp = battleData.sumSettleAccounts.props;
            List<PropData> TotalDorpPropData = new List<PropData>();
            for (int i = 0; i < propsTmp.Count; i++)
            {
                DropPropData temp = propsTmp[i];
                bool isNotExt = true;
                for (int j = 0; j < dropPropList.Count; j++)
                {
                    if (dropPropList[j].symbol == temp.symbol)
                    {
                        isNotExt = false;
                        dropPropList[j].count += temp.count;
                        break;
                    }
                }
                if (isNotExt)
                {
                    dropPropList.Add(temp);
                }
            }
            for (int i = 0; i < dropPropList.Count; i++)
            {
                PropData _prop = new PropData();
                _prop.symbol = dropPropList[i].symbol;
                _prop.count = dropPropList[i].count;
                TotalDorpPropData.Add(_prop);
            }
            PropDataManager.GetInstance().AddPackagProps(TotalDorpPropData);
            return dropPropList;
        }
        return null;
    }
    /// <summary>
    /// Fusion counts go to FusionDataManager as the raw list, before the merge by symbol.
    /// </summary>
    public List<FusionData> GetTotalDropFusion()
    {
        List<FusionData> dropFusionList = null;
        if (battleData.sumSettleAccounts != null && battleData.sumSettleAccounts.fusions != null)
        {
            dropFusionList = new List<FusionData>();
            List<FusionData> fusionTmp = battleData.sumSettleAccounts.fusions;
            FusionDataManager.GetInstance().AddFusionNumber(battleData.sumSettleAccounts.fusions);
            for (int i = 0; i < fusionTmp.Count; i++)
            {
                FusionData temp = fusionTmp[i];
                bool isNotExt = true;
                for (int j = 0; j < dropFusionList.Count; j++)
                {
                    if (dropFusionList[j].symbol == temp.symbol)
                    {
                        isNotExt = false;
                        dropFusionList[j].count += temp.count;
                        break;
                    }
                }
                if (isNotExt)
                {
                    dropFusionList.Add(temp);
                }
            }
            return dropFusionList;
        }
        return null;
    }
    /// <summary>
    /// Returns null rather than an empty list when no flag matches. A repeated flag takes another
    /// matching sutra if one is left.
    /// </summary>
    public List<Sutra> GetSingleSutras(int[] dropSutraFlagArray)
    {
        List<Sutra> sutraCards = null;
        if (dropSutraFlagArray != null)
        {
            foreach (int dropFlag in dropSutraFlagArray)
            {
                Sutra dropsutraCards = SearchSutraCard(dropFlag);
                if (dropsutraCards != null)
                {
                    if (sutraCards == null)
                    {
                        sutraCards = new List<Sutra>();
                    }
                    sutraCards.Add(dropsutraCards);
                }
            }
        }
        return sutraCards;
    }

    /// <summary>
    /// Breaking right after Remove keeps the foreach from advancing over a list that has just been
    /// changed.
    /// </summary>
    private Sutra SearchSutraCard(int dropFlag)
    {
        Sutra result = null;
        foreach (Sutra sutra in battleData.settleAccounts.sutras)
        {
            if (sutra != null && sutra.symbol == dropFlag)
            {
                result = sutra;
                battleData.settleAccounts.sutras.Remove(sutra);
                break;
            }
        }
        return result;
    }

    public List<DropPropData> GetSingleProp(int[] dropPropFlagArray)
    {
        List<DropPropData> dropPropList = null;
        if (dropPropFlagArray != null)
        {
            foreach (int dropFlag in dropPropFlagArray)
            {
                DropPropData dropProp = SearchProp(dropFlag);
                if (dropProp != null)
                {
                    if (dropPropList == null)
                    {
                        dropPropList = new List<DropPropData>();
                    }
                    dropPropList.Add(dropProp);
                }
            }
        }
        return dropPropList;
    }

    private DropPropData SearchProp(int dropFlag)
    {
        DropPropData result = null;
        foreach (DropPropData prop in battleData.settleAccounts.props)
        {
            if (prop.symbol == dropFlag)
            {
                result = prop;
                battleData.settleAccounts.props.Remove(prop);
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Cards are matched on dropSymbol, not symbol, and each match is removed from
    /// settleAccounts.cards.
    /// </summary>
    public List<Card> GetDropCardList(int[] dropCardFlagArray)
    {
        List<Card> dropCards = null;
        if (dropCardFlagArray != null)
        {
            foreach (int dropFlag in dropCardFlagArray)
            {
                Card dropCard = SearchDropCard(dropFlag);
                if (dropCard != null)
                {
                    if (dropCards == null)
                    {
                        dropCards = new List<Card>();
                    }
                    dropCards.Add(dropCard);
                }
            }
        }
        return dropCards;
    }

    /// <summary>
    /// Adds num to an existing entry for symbol or appends a new one; for example, adding 5 twice
    /// gives (5, 2).
    /// </summary>
    private void AddExpCard(List<ExpCardData> expCardList, int symbol,int num = 1)
    {
        bool isNotExtExpCard = true;
        for(int i= 0;i < expCardList.Count; i++)
        {
            if(expCardList[i].symbol == symbol)
            {
                expCardList[i].count += num;
                isNotExtExpCard = false;
                break;
            }
        }
        if(isNotExtExpCard)
        {
            expCardList.Add(new ExpCardData(symbol, num));
        }
        
    }
    /// <summary>
    /// Unlike the other per-attack lookups, this removes nothing and returns an empty list instead
    /// of null. Each flag adds one per matching entry, so flags [5,5] with two entries for symbol 5
    /// give (5, 4).
    /// </summary>
    public List<ExpCardData> GetDropExpCardList(int[] dropCardFlagArray)
    {
        List<ExpCardData> dropExpCardData = new List<ExpCardData>();
        if (dropCardFlagArray != null && battleData.settleAccounts.expCards != null)
        {
            for(int i = 0;i < dropCardFlagArray.Length;i++)
            {
                for(int j= 0;j < battleData.settleAccounts.expCards.Count;j++)
                {
                    if(dropCardFlagArray[i] == battleData.settleAccounts.expCards[j].symbol)
                    {
                        AddExpCard(dropExpCardData,dropCardFlagArray[i]);
                    }
                }
            }
        }
        return dropExpCardData;
    }

    private Card SearchDropCard(int dropFlag)
    {
        Card result = null;
        foreach (Card card in battleData.settleAccounts.cards)
        {
            if (card.dropSymbol == dropFlag)
            {
                result = card;
                battleData.settleAccounts.cards.Remove(card);
                break;
            }
        }
        return result;
    }
    public List<FusionData> GetDropFusionList(int[] dropFusionFlagArray)
    {
        List<FusionData> Fusions = null;
        if (dropFusionFlagArray != null)
        {
            foreach (int dropFlag in dropFusionFlagArray)
            {
                FusionData fusion = SearchDropFusion(dropFlag);
                if (fusion != null)
                {
                    if (Fusions == null)
                    {
                        Fusions = new List<FusionData>();
                    }
                    Fusions.Add(fusion);
                }
            }
        }
        return Fusions;
    }

    private FusionData SearchDropFusion(int dropFlag)
    {
        FusionData result = null;
        foreach (FusionData Fusions in battleData.settleAccounts.fusions)
        {
            if (Fusions.symbol == dropFlag)
            {
                result = Fusions;
                battleData.settleAccounts.fusions.Remove(Fusions);
                break;
            }
        }
        return result;
    }

    public BattleInfo GetBattleInfo()
    {
        return battleData.battleInfo;
    }
}
