/*
 * Sits on an effect prefab that BattleAEUtil.ReleaseAE instantiates. ReleaseAE fills it through
 * SetAttackData and SetAttackTeamData before the effect starts. PrepareAttack plays the attack
 * animation on every attacker. StartReleaseAE, called directly or after a delay through
 * delayStartReleaseAe, makes each target react to the hit and passes the targets' collected buffs
 * to a lone attacker. It also shows any call cards and plays the skill's sound.
 */
using UnityEngine;

/// <summary>
/// 战斗过程中AE的total控制器
/// </summary>
public class BattleAEController : MonoBehaviour {
    /// <summary>
    /// 攻击者的卡牌对象
    /// </summary>
    private BattleCard[] attacker;

    /// <summary>
    /// 被攻击目标的数量
    /// </summary>
    private AttackTarget[] targetArray;

    private Attack atk;
    private BattleTeam atkTeam;
    private int tempUnderAttackAction = -1;

    /// <summary>
    /// 设置攻击数据
    /// </summary>
    /// <param name="attacker"></param>
    /// <param name="targetArray"></param>
    public void SetAttackData(BattleCard[] attacker, AttackTarget[] targetArray) {
        this.attacker = attacker;
        this.targetArray = targetArray;
    }

    public void SetAttackTeamData(Attack attacker, BattleTeam atkTeam) {
        this.atk = attacker;
        this.atkTeam = atkTeam;
    }

    /// <summary>
    /// 播放攻击动作
    /// </summary>
    /// <param name="attackAction"></param>
    public void PrepareAttack(int attackAction) {
        if (attacker == null) {
            return;
        }

        foreach (BattleCard card in attacker) {
            card.Attack(attackAction);

        }
    }

    public void delayStartReleaseAe(Vector2 values)
    {
        // The Vector2 packs the reaction action in x and the delay in seconds in y, so (3, 0.5)
        // calls StartReleaseAE(3) after half a second. The action is held in a field because
        // Invoke passes no arguments, and a second call before the first fires replaces it.
        tempUnderAttackAction = (int)values.x;
        Invoke("delaySendMesg", values.y);
    }

    void delaySendMesg()
    {
        StartReleaseAE(tempUnderAttackAction);
    }

    /// <summary>
    /// 开始释放攻击
    /// </summary>
    /// <param name="underAttackAction">被攻击的动作</param>
    public void StartReleaseAE(int underAttackAction) {
        if (targetArray == null || attacker == null || atkTeam == null) {
            return;
        }

         // The mana bar is given a fraction, so an energy of 80 becomes 0.8.
         attacker[0].UpdateCardMP(attacker[0].currentEnergy / 100.0f);
        //设置了被攻击后的动作.即闪避的动作
        System.Collections.Generic.List<BuffAttack> listBuffers = new System.Collections.Generic.List<BuffAttack>();
        foreach (AttackTarget target in targetArray) {
            BattleCard card = target.battleCard;
            if (card != null) {
                card.UnderAttack(target, underAttackAction,atk.combo);
            }

            if (target.attackerBuffs != null) {
                foreach (BuffAttack b in target.attackerBuffs) {
                    // IndexOf removes duplicates, so a buff listed under several targets is
                    // applied once.
                    if (listBuffers.IndexOf(b) < 0) {
                        listBuffers.Add(b);
                    }
                }
            }
        }

        // With several attackers, the collected buffs are not given to any of them.
        if (attacker.Length == 1) {
            attacker[0].addBuff(listBuffers.ToArray());
        }

        //放牌
        if (atk.callBoy != null && atk.callBoy.Length > 0) {
            atkTeam.ShowCallBoys(atk.callBoy);
        }

        // atk is set along with atkTeam by SetAttackTeamData, and the sound comes from the skill
        // row for atk.attackSkill.
        Skill skill = SQLiteDataManager.GetInstance().GetSkillById(atk.attackSkill);

        AudioManager.GetInstance().PlayWhichEffect(skill.musicId);
    }
}
