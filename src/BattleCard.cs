/*
 * Drives one card's on-screen battle presentation by writing values into the card's PlayMaker FSM
 * variables and then firing FSM events, so each variable has to be set before the SendEvent that
 * reads it. UnderAttack, UnderBuffAttack, Attack and SetCardToDeath turn already-computed attack
 * results into HP and MP bar updates, floating tips and animation events. A local list of current
 * buffs is kept in step with the CardBattleView icons through addBuff, removeOutPutBuff,
 * RemoveSingleBuff and ClearnAllBuff. Drop lists and the soul and exp counters are stored by
 * setters and handed to BattleAwardManager in CardDeathDel, which empties them so a second call
 * adds nothing.
 */
using UnityEngine;
using System.Collections;
using HutongGames.PlayMaker;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class BattleCard {
    /// <summary>
    /// Card data; UnderAttack reads isMonster from it, initCardData reads energyInit and
    /// getCardMarkId reads ResourceId.
    /// </summary>
    private Card card;
    /// <summary>
    /// After construction this holds the "CardPrefabContent" child, not the object passed in. The
    /// FSM and view components are read from it.
    /// </summary>
    public GameObject cardGameObject;
    private CardBattleView cardBattleView;
    private PlayMakerFSM cardFSM;
    private FsmVariables cardFSMVar;
    public int soulStone { get; set; }
    public int soulPower { get; set; }
    public int exp { get; set; }
    public int currentEnergy { get; set; }
    private List<Card> dropCardList;
    private List<ExpCardData> dropExpCardList;
    private List<Sutra> dropSutraList;
    private List<DropPropData> dropPropList;
    private List<FusionData> dropFusionList;

    /// <summary>
    /// Set from surplusBlood == 0. While true, UnderAttack and UnderBuffAttack return at once,
    /// until Renascence clears it.
    /// </summary>
    public bool isDeath = false;

    /// <summary>
    /// -1 means no combo in progress. Otherwise it counts the hits left before the HP variable is
    /// committed.
    /// </summary>
    private int curCombo = -1;
    /// <summary>
    /// 0 is set by SetMovePoints and makes the next Attack send FLY_ATTACK once; -1 means a normal
    /// attack.
    /// </summary>
    private int isFarSkill = -1;
    private BeAtkEffectTips tips;

    /// <summary>
    /// Kept in step with the view's buff icons. Entries are unique by symbol because addBuff checks
    /// isExistBuff before adding.
    /// </summary>
    public List<BuffAttack> currentBuffs;

    /// <summary>
    /// Renascence sends RENASCENCE from here as an FSM event, so these strings must match event or
    /// state names in the card FSM.
    /// </summary>
    public class CardStatus {
        public const string IDLE = "idle";
        public const string RUN = "run";
        public const string UNDER_ATTACK = "under_attack";
        public const string ATTACK = "attack";
        public const string KILLED = "killed";

        public const string ADD_HP = "addHP";
        public const string RENASCENCE = "renascence";
    }

    /// <summary>
    /// Names of FSM variables looked up through GetFsmInt, GetFsmBool and GetFsmVector3; they must
    /// match the variables defined in the card FSM.
    /// </summary>
    public class CardVar {
        public const string SURPLUS_BLOOD = "surplusBlood";
        public const string ATTACK_ACTION = "attackAction";
        public const string UNDER_ATTACK_ACTION = "underAttackAction";
        public const string IS_MONSTER = "isMonster";
        public const string MOVE_TO_POINT = "MoveToPoint";
        public const string MOVE_BACK_POINT = "MoveBackPoint";
    }

    public class CardEvent {
        public const string ATTACK = "attack";
        public const string UNDER_ATTACK = "under_attack";
        public const string MISS_ATTACK = "miss_attack";
        public const string ADD_HP = "add_hp";
        public const string SHOW_HP_TIP = "show";
        public const string KILLED = "killed";
        public const string RENASCENCE_END = "renascence_end";
        public const string FLY_ATTACK = "fly_attack";
    }

    /// <summary>
    /// The tips component goes on the passed root object, and the content child is stored before
    /// Init, because Init reads its components from that child.
    /// </summary>
    public BattleCard(int camp, int index, int slot, Card card, GameObject cardGameObject) {
        this.card = card;
        this.cardGameObject = cardGameObject.transform.FindChild("CardPrefabContent").gameObject;
        this.tips = cardGameObject.AddComponent<BeAtkEffectTips>();
        this.tips.InitTips(cardGameObject.transform.parent.gameObject, camp);
        Init();
    }

    private void Init() {
        this.currentBuffs = new List<BuffAttack>();
        this.cardFSM = cardGameObject.GetComponent<PlayMakerFSM>();
		this.cardBattleView = cardGameObject.GetComponent<CardBattleView>();
        cardFSMVar = cardFSM.FsmVariables;
    }

    /// <summary>
    /// ATTACK_ACTION is written before the event so the FSM state it enters reads the new value.
    /// </summary>
    public void Attack(int attackAction) {
        cardFSMVar.GetFsmInt(CardVar.ATTACK_ACTION).Value = attackAction;
        if (isFarSkill == 0) {
            this.cardFSM.SendEvent(CardEvent.FLY_ATTACK);
            isFarSkill = -1;
        } else {
            this.cardFSM.SendEvent(CardEvent.ATTACK);
        }
    }


    /// <summary>
    /// surplusBlood is set to 1 so the FSM sees a living card before the revive event arrives.
    /// </summary>
    public void Renascence() {
        cardFSMVar.GetFsmInt(CardVar.SURPLUS_BLOOD).Value = 1;
        isDeath = false;
        this.cardFSM.SendEvent(CardStatus.RENASCENCE);
    }

    /// <summary>
    /// Vector3.zero means "keep the current point", so a target exactly at the origin cannot be
    /// set. The fly attack is armed even when both points are zero.
    /// </summary>
    public void SetMovePoints(Vector3 startPoint, Vector3 endPoint) {
        isFarSkill = 0;
        if (endPoint != Vector3.zero) {
            cardFSMVar.GetFsmVector3(CardVar.MOVE_TO_POINT).Value = endPoint;
        }

        if (startPoint != Vector3.zero) {
            cardFSMVar.GetFsmVector3(CardVar.MOVE_BACK_POINT).Value = startPoint;
        }
    }

    /// <summary>
    /// HP in the FSM is committed at once when combo &lt;= 0; otherwise only on the last hit of the
    /// combo. Trace with combo = 3: hit 1 sets curCombo to 3 and decrements it to 2, hit 2 leaves
    /// 1, and hit 3 reaches 0, resets to -1 and writes surplusBlood. With combo = 1 the first hit
    /// commits straight away. The bar, tips and energy still update on every hit.
    /// </summary>
    public void UnderAttack(AttackTarget target, int underAttackAction, int combo) {
        if (isDeath) {
            return;
        }

        // ShowHpTip(0, -2) selects CRIT_EFFECT, and this is the only path that shows a tip with
        // zero blood change.
        if (target.isMiss == 1) {
            this.ShowHpTip(0, -2);
            return;
        }

        if (curCombo == -1 && combo > 0) {
            curCombo = combo;
        } else if (combo <= 0) {
            cardFSMVar.GetFsmInt(CardVar.SURPLUS_BLOOD).Value = target.surplusBlood;
            isDeath = target.surplusBlood == 0;
        }

        if (curCombo != -1 && combo > 0) {
            curCombo--;
            if (curCombo <= 0) {
                curCombo = -1;
                cardFSMVar.GetFsmInt(CardVar.SURPLUS_BLOOD).Value = target.surplusBlood;
                isDeath = target.surplusBlood == 0;
            }
        }

        cardFSMVar.GetFsmBool(CardVar.IS_MONSTER).Value = card.isMonster();
        // addBuff returns true only when at least one new buff symbol was added on this hit.
        bool isChange = this.addBuff(target.buffs);
        // A positive change is a heal and plays ADD_HP instead of the hit animation.
        if (target.bloodChange > 0) {
            this.cardFSM.SendEvent(CardEvent.ADD_HP);
        } else {
            int index = this.isExistDeformationBuff(this.currentBuffs.ToArray());
            if (isChange && index >= 0) {
                // The buff at index always has mark 2, so this gives 20 + 2 = 22 whenever a new
                // buff arrives while such a buff is present.
                underAttackAction = 20 + this.currentBuffs[index].GetBuffMark();
            }

            // A mark-2 buff that was already present, with nothing new added, sets the action to
            // -1.
            if (index >= 0 && !isChange) {

                underAttackAction = -1;
            }
            GLogger.Log(isChange + "  " + index + "**************************underAttackActionunderAttackAction****************************************************" + underAttackAction);
            cardFSMVar.GetFsmInt(CardVar.UNDER_ATTACK_ACTION).Value = underAttackAction;
            this.cardFSM.SendEvent(CardEvent.UNDER_ATTACK);
        }
        this.ShowHpTip(target.bloodChange, target.isCrit);
        // HP is passed as a fraction of the card's blood; for example, 30 left of 120 gives 0.25.
        this.UpdateCardHP((float)target.surplusBlood / (float)target.blood);

        // The MP bar is given the size of the energy change over 100; for example, -40 gives 0.4.
        // Buff tips 501 and 502 are looked up as buff symbols for a gain or a loss.
        if (target.energy != 0) {
            int useEnergy = target.energy < 0 ? -target.energy : target.energy;
            cardBattleView.UpdateMP(useEnergy / 100.0f);
            if (target.energy > 0) {
                ShowBuffTips(501);
            } else {
                ShowBuffTips(502);
            }
        }
    }

    /// <summary>
    /// Applies buff damage or healing outside the combo logic: HP is committed at once, with one
    /// tip per buff that has a nonzero blood value. UNDER_ATTACK is sent only when this kills the
    /// card.
    /// </summary>
    public void UnderBuffAttack(Attack attacker, int underAttackAction) {
        var buffOutput = attacker.buffOutput;
        if (isDeath || buffOutput == null || buffOutput.Length <= 0) {
            return;
        }
        cardFSMVar.GetFsmInt(CardVar.SURPLUS_BLOOD).Value = attacker.surplusBlood;
        cardFSMVar.GetFsmBool(CardVar.IS_MONSTER).Value = card.isMonster();
        showBuffBlood(buffOutput);
        this.UpdateCardHP((float)attacker.surplusBlood / (float)attacker.blood);

        isDeath = attacker.surplusBlood == 0;
        if (isDeath) {
            cardFSMVar.GetFsmInt(CardVar.UNDER_ATTACK_ACTION).Value = underAttackAction;
            this.cardFSM.SendEvent(CardEvent.UNDER_ATTACK);
        }
    }

    /// <summary>
    /// Forces the death presentation with no result data; the caller supplies isMonster instead of
    /// it being read from the card.
    /// </summary>
    public void SetCardToDeath(bool isMonster) {
        this.UpdateCardHP(0);
        cardFSMVar.GetFsmBool(CardVar.IS_MONSTER).Value = isMonster;
        cardFSMVar.GetFsmInt(CardVar.SURPLUS_BLOOD).Value = 0;
        this.cardFSM.SendEvent(CardEvent.UNDER_ATTACK);
    }

    /// <summary>
    /// A plain IEnumerator, so the wait and removal only happen when a MonoBehaviour runs it with
    /// StartCoroutine.
    /// </summary>
    public IEnumerator DelayRemoveBuff(int buffId) {
        yield return new WaitForSeconds(0.5f);
        RemoveSingleBuff(buffId);
    }
    /// <summary>
    /// Returns the index of the first buff whose mark is 2, or -1 for a null array or when none
    /// matches.
    /// </summary>
    public int isExistDeformationBuff(BuffAttack[] buffs)
    {
        if (buffs == null) return -1;
        for (int i = 0; i < buffs.Length; i++)
        {
            if (buffs[i].GetBuffMark() == 2)
                return i;
        }
        return -1;
    }
    public void showBuffBlood(BuffAttack[] buffs) {
        if (buffs == null) {
            return;
        }
        for (int i = 0; i < buffs.Length; i++) {
            if (buffs[i].blood != 0)
            {
                this.ShowHpTip(buffs[i].blood);
            }
        }

    }
    /// <summary>
    /// Makes currentBuffs match the incoming set. Current buffs whose symbol is missing from buffs
    /// are removed, walking backwards so RemoveAt does not skip entries; incoming symbols not yet
    /// held are added with an icon and a tip. Example: current {A,B} and incoming {B,C} remove A,
    /// add C and return true. An empty array removes everything and returns false; null changes
    /// nothing.
    /// </summary>
    public bool addBuff(BuffAttack[] buffs) {
        if (buffs == null) {
            return false;
        }
        bool change = false;
        for (int i = this.currentBuffs.Count - 1; i >= 0; i--) {

            int symbol = this.currentBuffs[i].symbol;
            bool tag = false;
            for (int j = 0; j < buffs.Length; j++) {
                if (buffs[j].symbol == symbol) {
                    tag = true;
                    break;
                }
                Buff buff = SQLiteDataManager.GetInstance().GetBuffBySymbol(symbol);
                Buff outPutBuff = SQLiteDataManager.GetInstance().GetBuffBySymbol(buffs[j].symbol);
                if (buff != null && outPutBuff != null && buff.actionType == outPutBuff.actionType)
                {
                    tag = false;
                }
            }
            if (!tag) {
                this.RemoveSingleBuff(symbol);
            }
        }
        for (int n = 0; n < buffs.Length; n++) {
            if (!this.isExistBuff(buffs[n].symbol)) {
                this.currentBuffs.Add(buffs[n]);
                this.cardBattleView.addBuff(buffs[n].symbol);
                this.ShowBuffTips(buffs[n].symbol);
                change = true;
            }
        }
        return change;
    }
    /// <summary>
    /// actionType &lt;= 0 shows no tip. For type 2 buffs the tip type is negated, so actionType 5
    /// becomes -5.
    /// </summary>
    private void ShowBuffTips(int buffSymbol) {
        Buff buff = SQLiteDataManager.GetInstance().GetBuffBySymbol(buffSymbol);
        if (buff == null) {
            GLogger.Log("=========can not find buff config is :" + buffSymbol);
            return;
        }
        if (buff.actionType <= 0) {
            return;
        }
        int tipType = buff.actionType;
        if (buff.type == 2) {
            tipType = -tipType;
        }
        GLogger.Log("add buff tips is :" + tipType);
        this.tips.AddTipsQueue(tipType);
        this.tips.CreateTips(0, 3, tipType);
    }

    private bool isExistBuff(int buffSymbol) {
        for (int i = 0; i < this.currentBuffs.Count; i++) {
            if (this.currentBuffs[i].symbol == buffSymbol) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Removes only the first match; the uniqueness of currentBuffs makes that enough.
    /// </summary>
    private void removeBuff(int symbol) {
        for (int i = 0; i < this.currentBuffs.Count; i++) {
            if (this.currentBuffs[i].symbol == symbol) {
                this.currentBuffs.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Null or empty input clears all buffs. Otherwise, entries flagged valid == 0 are removed,
    /// then any current buff absent from existBuffs. Example: current {A,B,C} with input {A valid
    /// 1, B valid 0} removes B, then C, and keeps A.
    /// </summary>
    public void removeOutPutBuff(BuffAttack[] existBuffs) {
        if (existBuffs == null || existBuffs.Length == 0) {
            this.ClearnAllBuff();
            return;
        }
        for (int i = 0; i < existBuffs.Length; i++) {
            int symbol = existBuffs[i].symbol;
            if (!this.isExistBuff(symbol) || existBuffs[i].valid == 0) {
                this.RemoveSingleBuff(symbol);
            }
        }
		for (int i = currentBuffs.Count - 1; i >= 0; i--) {
			if(!IsInBuffOutput(currentBuffs[i], existBuffs)){
				this.RemoveSingleBuff(currentBuffs[i].symbol);
			}
		}
    }

	private bool IsInBuffOutput(BuffAttack currentBuff, BuffAttack[] buffOutput){
		for (int i = 0; i < buffOutput.Length; i++) {
			if(currentBuff.symbol == buffOutput[i].symbol){
				return true;
			}
		}
		return false;
	}
    /// <summary>
    /// Single removal path that keeps the list, the icon and a mark-2 transformation in step.
    /// Returns false and does nothing when the symbol is not held.
    /// </summary>
    public bool RemoveSingleBuff(int buffSymbol) {
        if (this.isExistBuff(buffSymbol)) {
            this.removeBuff(buffSymbol);
            this.cardBattleView.removeBuff(buffSymbol);
            RecoverToCard(buffSymbol);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only buffs whose config has mark 2 restore the card's form through BattleCardStatusAnim on
    /// the content object.
    /// </summary>
    private void RecoverToCard(int buffId) {
        Buff config = SQLiteDataManager.GetInstance().GetBuffBySymbol(buffId);
        if (config != null && config.mark == 2) {
            cardGameObject.GetComponent<BattleCardStatusAnim>().RecoverToCard();
        }
    }

    /// <summary>
    /// Per-buff view removal and form restore run before the list is cleared, so the loop still
    /// sees every entry.
    /// </summary>
    public void ClearnAllBuff() {
        for (int i = 0; i < this.currentBuffs.Count; i++) {
            this.cardBattleView.removeBuff(this.currentBuffs[i].symbol);
            RecoverToCard(this.currentBuffs[i].symbol);
        }
        this.cardBattleView.RemoveAllBuff();
        this.currentBuffs.Clear();
    }
    /// <summary>
    /// Expects a fraction from 0 to 1: updateFullHp passes 1.0 and SetCardToDeath passes 0.
    /// </summary>
    private void UpdateCardHP(float hp) {
        GLogger.Log("UpdateCardHP=" + hp);
        this.cardBattleView.UpdateHP(hp);
    }

    /// <summary>
    /// The cast happens before the division, so energyInit 50 gives 0.5 and not 0.
    /// </summary>
    public void initCardData() {
        this.cardBattleView.UpdateMP((float)this.card.energyInit / 100);
    }

    public void UpdateCardMP(float mpPercent) {
        this.cardBattleView.UpdateMP(mpPercent);
    }

    public int getCardMarkId() {
        return this.card.ResourceId;
    }

    public void updateFullHp() {
        this.UpdateCardHP(1.0f);
    }

    /// <param name="isCrit">-2表示会心一击</param>
    private void ShowHpTip(int bloodChange, int isCrit = 0) {
        // Later checks override earlier ones: (30, 0) gives HP_RECOVERY, (0, -2) gives
        // CRIT_EFFECT, (-50, -2) gives HP_REDUCE_CRIT and (-50, 0) gives type 0. A tip is created
        // only for a nonzero change or isCrit == -2.
        int type = 0;
        if (bloodChange > 0) {
            type = (int)BeAtkEffectTips.EffectTipType.HP_RECOVERY;
        }
        if (isCrit == -2) {
            type = (int)BeAtkEffectTips.EffectTipType.CRIT_EFFECT;
        }
        if (isCrit != 0 && bloodChange < 0) {
            type = (int)BeAtkEffectTips.EffectTipType.HP_REDUCE_CRIT;
        }
        if (bloodChange != 0 || isCrit == -2) {
            this.tips.CreateTips(bloodChange, type, 0);
        }
    }

    /// <summary>
    /// Setting this does not rerun Init, so cardFSM and cardBattleView stay bound to the earlier
    /// object.
    /// </summary>
    public GameObject CardGameObject {
        get {
            return this.cardGameObject;
        }
        set {
            cardGameObject = value;
        }
    }

    /// <summary>
    /// These setters keep the caller's list reference, and CardDeathDel calls Clear on it, so the
    /// caller's list is emptied too.
    /// </summary>
    public void SetDropCardList(List<Card> dropCardList) {
        this.dropCardList = dropCardList;
    }

    public void SetDropExpCardList(List<ExpCardData> dropExpCardList) {
        this.dropExpCardList = dropExpCardList;
    }

    public void SetDropSutraList(List<Sutra> dropSutraList) {
        this.dropSutraList = dropSutraList;
    }

    public void SetDropPropList(List<DropPropData> dropPropList) {
        this.dropPropList = dropPropList;
    }

    public void SetDropFusionList(List<FusionData> dropFusionList) {
        this.dropFusionList = dropFusionList;
    }

    /// <summary>
    /// Clears buffs first, then hands each non-empty drop group and positive counter to
    /// BattleAwardManager and resets it. Cards and exp cards share the DropCardAnim effect; sutras,
    /// props and fusions each spawn DropCardAnim2. Every effect appears 7 units above the card.
    /// </summary>
    public void CardDeathDel() {
        this.ClearnAllBuff();
        BattleAwardManager manager = BattleAwardManager.GetInstance();
        // && binds tighter than ||, so this reads "cards non-empty or exp cards non-empty".
        if (dropCardList != null && dropCardList.Count > 0 || dropExpCardList != null && dropExpCardList.Count > 0)
        {
            manager.AddCard(dropCardList);
            manager.AddExpCard(dropExpCardList);
            if (dropCardList != null) {
                dropCardList.Clear();
            }
            if (dropExpCardList != null) {
                dropExpCardList.Clear();
            }

            Object cardDropPrefab = ResManager.LoadRes("Prefab/Battle/AE/DropCardAnim");
            GameObject go1 = GameObject.Instantiate(cardDropPrefab) as GameObject;
            Vector3 rolePosition = cardGameObject.transform.position;
            go1.transform.position = new Vector3(rolePosition.x, rolePosition.y + 7, rolePosition.z);

        }

        if (dropSutraList != null && dropSutraList.Count > 0)
        {
            manager.AddSutra(dropSutraList);
            dropSutraList.Clear();
            Object cardDropPrefab = ResManager.LoadRes("Prefab/Battle/AE/DropCardAnim2");
            GameObject go1 = GameObject.Instantiate(cardDropPrefab) as GameObject;
            Vector3 rolePosition = cardGameObject.transform.position;
            go1.transform.position = new Vector3(rolePosition.x, rolePosition.y + 7, rolePosition.z);
        }
        if (dropPropList != null && dropPropList.Count > 0)
        {
            manager.AddProp(dropPropList);
            dropPropList.Clear();
            Object cardDropPrefab = ResManager.LoadRes("Prefab/Battle/AE/DropCardAnim2");
            GameObject go1 = GameObject.Instantiate(cardDropPrefab) as GameObject;
            Vector3 rolePosition = cardGameObject.transform.position;
            go1.transform.position = new Vector3(rolePosition.x, rolePosition.y + 7, rolePosition.z);
        }
        if (dropFusionList != null && dropFusionList.Count > 0)
        {
            manager.AddFusion(dropFusionList);
            dropFusionList.Clear();
            Object cardDropPrefab = ResManager.LoadRes("Prefab/Battle/AE/DropCardAnim2");
            GameObject go1 = GameObject.Instantiate(cardDropPrefab) as GameObject;
            Vector3 rolePosition = cardGameObject.transform.position;
            go1.transform.position = new Vector3(rolePosition.x, rolePosition.y + 7, rolePosition.z);
        }
        // Counters are zeroed after handing them over, so rewards cannot be counted twice.
        if (soulStone > 0)
        {
            manager.AddMagicStone(soulStone);
            soulStone = 0;
        }
        if (soulPower > 0)
        {
            manager.AddMagicPower(soulPower);
            soulPower = 0;
        }
        if (exp > 0)
        {
            manager.AddExp(exp);
            exp = 0;
        }
    }

}
