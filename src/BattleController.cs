using UnityEngine;
using System.Collections.Generic;
using LitJson;
using ConfigConst;

/// <summary>
/// The battle scene's controller, on its main camera: builds the BattleCards of both teams, replays
/// each wave's BattleData through BattleLogicUtil and BattleAEUtil, and at the end shows the result. Drops reach BattleAwardManager as the cards that carry them die.
/// </summary>
public class BattleController : MonoBehaviour, BattleLogicUtil.IBattleLogicMsg, IBattleAEMsg
{
    public BattleTeam ourTeam;
    public BattleTeam enemyTeam;
    public BattleGroundNum battleGroundNum;
    public BattleResultAnim battleResultAnim;
    public GameObject skipBtn;

    private BattleLogicUtil logic;
    private BattleAEUtil aeUtil;
    private BattleBGUtil bgUtil;
    // The server's BattleData of each wave, in wave order.
    private List<BattleData> battleDataList;
    // Cards by slot, one table per camp.
    private Dictionary<int, BattleCard> ourCards = new Dictionary<int, BattleCard>();
    private Dictionary<int, BattleCard> enemyCards = new Dictionary<int, BattleCard>();
    private bool isSkip;

    void Awake()
    {
        UIEventListener.Get(skipBtn).onClick = SkipClick;
    }

    void Start()
    {
        if (SceneSwitch.curUI == GameUIConfig.BattleDemo)
        {
            StartDemo();
        }
    }

    /// <summary>
    /// The demo battle from the three BattleDemo files (LocalResourceManager): the player's cards by
    /// symbol, in slots 1, 2, ..., the monster waves and the battle data.
    /// </summary>
    private void StartDemo()
    {
        BattleDemoPlayer demoPlayer = JsonMapper.ToObject<BattleDemoPlayer>(BattleDemoManager.battlePlayerData);
        List<Card> cards = new List<Card>();
        for (int i = 0; i < demoPlayer.cards.Length; i++)
        {
            Card card = Card.ValueToCard(SQLiteDataManager.GetInstance().GetCardBySymbol(demoPlayer.cards[i]));
            card.slotNo = i + 1;
            cards.Add(card);
        }
        List<BattleData> battleData = new List<BattleData>();
        battleData.Add(JsonMapper.ToObject<BattleData>(BattleDemoManager.battleData));
        InitBattle(demoPlayer.battleBgMark, cards, JsonMapper.ToObject<List<DuplicateMonsterData>>(BattleDemoManager.battleMonstData), battleData);
    }

    public void InitBattle(int bgTag, List<Card> playerCards, List<DuplicateMonsterData> monsterBatchList, List<BattleData> battleDataList)
    {
        this.battleDataList = battleDataList;
        BattleAwardManager.GetInstance().initData();
        aeUtil = new BattleAEUtil(this);
        logic = new BattleLogicUtil(this, monsterBatchList);
        bgUtil = new BattleBGUtil(bgTag, monsterBatchList.Count, gameObject);
        bgUtil.InitBGView();
        AddCards(BattleTeam.TeamCamp.OUR_PART, ourTeam, ourCards, playerCards);
        battleGroundNum.SetTotalGroundNum(monsterBatchList.Count);
        battleGroundNum.PlayMonsterBatchNum(logic.GetMonsterBatchNum());
    }

    private void AddCards(int camp, BattleTeam team, Dictionary<int, BattleCard> teamCards, List<Card> cards)
    {
        for (int i = 0; i < cards.Count; i++)
        {
            CardBattleView view = team.AddCard(cards[i]);
            BattleCard battleCard = new BattleCard(camp, i, cards[i].slotNo, cards[i], view.transform.parent.gameObject);
            view.cardDeathDel = battleCard.CardDeathDel;
            view.GetComponent<BattleCardStatusAnim>().initAnim(camp);
            teamCards[cards[i].slotNo] = battleCard;
        }
    }

    private BattleCard FindCard(int camp, int slot)
    {
        return camp == BattleTeam.TeamCamp.OUR_PART ? ourCards[slot] : enemyCards[slot];
    }

    /// <summary>
    /// Sent by BattleGroundNum when the wave number has shown: the wave's monsters come on and its
    /// bouts start.
    /// </summary>
    void BattleGroundAnimEnd()
    {
        enemyCards.Clear();
        GameUtils.ClearContainer(enemyTeam.gameObject);
        AddCards(BattleTeam.TeamCamp.ENEMY, enemyTeam, enemyCards, logic.GetCurMonsterGroup().cards);
        logic.SetBattleData(battleDataList[logic.GetMonsterBatchNum() - 1]);
        logic.StartBattle();
    }

    // The oncomplete of BattleBGUtil.MoveBG.
    void BGMoveEndCallback()
    {
        battleGroundNum.PlayMonsterBatchNum(logic.GetMonsterBatchNum());
    }

    void SkipClick(GameObject go)
    {
        isSkip = true;
    }

    public void BoutStart(int boutNum)
    {
        logic.PerformNextAttack();
    }

    /// <summary>
    /// Finds the cards of the attack, hands each target its drops and plays the skill; the next attack
    /// follows when the skill's play time is over.
    /// </summary>
    public void PrefromAttack(Attack curAttack)
    {
        if (isSkip)
        {
            SettleAtOnce(curAttack);
            return;
        }
        BattleCard[] attacker = new BattleCard[curAttack.attacker.Length];
        for (int i = 0; i < attacker.Length; i++)
        {
            attacker[i] = FindCard(curAttack.attacker[i].camp, curAttack.attacker[i].slot);
        }
        attacker[0].currentEnergy = curAttack.energy;
        attacker[0].UnderBuffAttack(curAttack, 0);
        foreach (AttackTarget target in curAttack.objects)
        {
            SetTargetDrops(target);
        }
        BattleTeam atkTeam = curAttack.getCamp() == BattleTeam.TeamCamp.OUR_PART ? ourTeam : enemyTeam;
        BattleTeam defTeam = atkTeam == ourTeam ? enemyTeam : ourTeam;
        Invoke("AttackEnd", aeUtil.ReleaseAE(defTeam.transform.position, attacker, curAttack.objects, curAttack, atkTeam));
    }

    void AttackEnd()
    {
        logic.PerformNextAttack();
    }

    private void SetTargetDrops(AttackTarget target)
    {
        BattleCard card = FindCard(target.camp, target.slot);
        target.battleCard = card;
        card.SetDropCardList(logic.GetDropCardList(target.dropCards));
        card.SetDropExpCardList(logic.GetDropExpCardList(target.dropCards));
        card.SetDropSutraList(logic.GetSingleSutras(target.dropSutras));
        card.SetDropPropList(logic.GetSingleProp(target.dropProps));
        card.SetDropFusionList(logic.GetDropFusionList(target.dropFusions));
        card.soulStone = target.soulStone;
        card.soulPower = target.soulPower;
        card.exp = target.exp;
    }

    /// <summary>
    /// After a skip: the enemies hit by this and every later attack of the wave take their drops and
    /// those killed die at once; the wave then ends.
    /// </summary>
    private void SettleAtOnce(Attack curAttack)
    {
        AttackTarget[] leftTargets = logic.getLeftAttackTarget(curAttack);
        logic.battleToEnd();
        foreach (AttackTarget target in leftTargets)
        {
            SetTargetDrops(target);
            if (target.surplusBlood == 0)
            {
                target.battleCard.SetCardToDeath(true);
            }
        }
        logic.PerformNextAttack();
    }

    public void BoutEnd(int boutNum)
    {
        logic.StartNextBout();
    }

    public void BattleEnd(int monsterBatchNum)
    {
        bgUtil.MoveBG();
    }

    /// <summary>
    /// Shows the result; the battle's totals go to the player's package (the GetTotal getters add them).
    /// The guide's demo battle then leads on to the empty scene, where the guide goes on.
    /// </summary>
    public void DuplicateEnd(bool isWin)
    {
        battleResultAnim.ShowBattleResultAnim(isWin);
        logic.GetTotalDropCards();
        logic.GetTotalDropExpCards();
        logic.GetTotalDropSutras();
        logic.GetTotalDropProps();
        logic.GetTotalDropFusion();
        if (SceneSwitch.curUI == GameUIConfig.BattleDemo)
        {
            SceneSwitch.GetInstance().toEmptyScene();
        }
    }
}
