/*
 * Starts the visual effect for one attack and returns how long it should be allowed to play.
 * ReleaseAE reads the skill row and instantiates the matching AE prefab. It fills the prefab's
 * PlayMaker variables with the start point, end point, two curve points, rotation angle, combo
 * loop count and target count. Melee skills also get movement targets for every attacker. The
 * attack data is handed to the prefab's BattleAEController before the show event is sent, because
 * that controller acts on it once the effect runs.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;

public partial class BattleAEUtil {
    public BattleAEUtil(IBattleAEMsg msg) {
        this.msg = msg;
    }

    /// <summary>
    /// 技能移动的时间
    /// </summary>
    public class AEEvent {
        /// <summary>
        /// 显示ae
        /// </summary>
        public const string SHOW_AE = "show";

        /// <summary>
        /// ae中的channel
        /// </summary>
        public const string VAR_LOOP_NUMBER = "loop_num";
        /// <summary>
        /// 攻击的人数
        /// </summary>
        public const string ATTACK_NUM = "attackNum";
    }

    private const string VAR_MOVE_DISTANCE = "move_distance";
    private const string VAR_ROTATE_ANGLE = "rotate_angle";
    //有两个游标的ae动画需要用到
    public const string VAR_START_POSITION = "start_position";
    public const string VAR_END_POSITION = "end_position";
    public const string VAR_PATH_1 = "path_1";
    public const string VAR_PATH_2 = "path_2";
    private const int TOTAL_NUM = 3;

    private const int POSITION_Z = -5;
    private IBattleAEMsg msg;

    //播放技能ae
    public float ReleaseAE(Vector3 targetTeamPosition, BattleCard[] attacker, AttackTarget[] targetArray, Attack curAtk, BattleTeam atkTeam) {
      
        float playTime = 1.2f;
        Skill skill = SQLiteDataManager.GetInstance().GetSkillById(curAtk.attackSkill);
        if (skill == null) {
            GLogger.LogError("the skill confi is not find : " + curAtk.attackSkill);
            // A missing skill row or prefab returns 0 as the play time and creates nothing.
            return 0;
        }
        bool isAOE = skill.aoe==1?true:false;
        int effectResId = skill.effectResId;

        UnityEngine.Object obj_ae = ResManager.LoadRes("Prefab/Battle/AE/AE_" + effectResId);

        if (obj_ae == null) {
            GLogger.LogError("the ae prefab is not find : " + effectResId);
            return 0;
        }

        GameObject ae = (GameObject)Transform.Instantiate(obj_ae);
        
        var playMaker = ae.GetComponent<PlayMakerFSM>();
        var varTab = playMaker.FsmVariables;

        FullSkillComponent full = ae.GetComponent<FullSkillComponent>();
        if (full != null) {
            full.setFullSkillRes(attacker[0].getCardMarkId(), effectResId);
        }
        SetSkillPlayTime setTime = ae.GetComponent<SetSkillPlayTime>(); //定义的用来处理ae的播放时间的scrpt
        float preTime = 0;
        if (setTime != null) {
            // A SetSkillPlayTime component on the prefab replaces the 1.2 second default and
            // supplies the extra time for each combo hit.
            playTime = setTime.playTime;
            GLogger.Log(playTime);
            preTime = setTime.comoboTime;
        }
        Vector3 attackPosition = new Vector3(attacker[0].CardGameObject.transform.position.x,
            attacker[0].CardGameObject.transform.position.y, POSITION_Z);
        varTab.GetFsmVector3(VAR_START_POSITION).Value = attackPosition;
        // The effect's loop count follows the combo count.
        varTab.GetFsmInt("loop_num").Value = curAtk.combo;
        ae.transform.position = attackPosition;
        Vector3 attack_target_position = targetTeamPosition;
        float flyy = 1;

        if (!isAOE) {
            if (targetArray != null && targetArray.Length > 0) {
                // A single-target skill aims at the first target's card. If that card is null, the
                // target team's position is used as given.
                AttackTarget target = targetArray[0];
                if (target.battleCard != null) {
                    attack_target_position = new Vector3(target.battleCard.CardGameObject.transform.position.x,
                        target.battleCard.CardGameObject.transform.position.y, POSITION_Z);
                }
            }
        }
        else {
            // An area skill aims at the team position, and flyy of 3 is the base for the melee
            // offset below.
            flyy = 3;
            attack_target_position = new Vector3(targetTeamPosition.x, targetTeamPosition.y,
                POSITION_Z);
        }
        
        //,近战技能需要后退
        if(skill.isFarSkill==0){
            // Melee on our side sets flyy to -(flyy + 3.2), which is -4.2 for a single target and
            // -6.2 for an area skill. Each attacker moves to the target point shifted by that much
            // along y. The enemy side always uses +3.2.
            if (curAtk.getCamp() == BattleTeam.TeamCamp.OUR_PART){
                ae.transform.position = new Vector3(attack_target_position.x,attack_target_position.y - 1.2f,attack_target_position.z);
                flyy = (flyy + 3.2f) * -1;
            }
            else{
                ae.transform.position = new Vector3(attack_target_position.x,attack_target_position.y + 1.2f,attack_target_position.z);
                flyy = 3.2f;
            }
            for(int i=0;i<attacker.Length ;i++){
                Vector3 s_position = new Vector3(attacker[i].CardGameObject.transform.position.x,attacker[i].CardGameObject.transform.position.y,attacker[i].CardGameObject.transform.position.z);
                attacker[i].SetMovePoints(s_position,attack_target_position + Vector3.up * flyy);
                // Each melee attacker adds 2 seconds, so two attackers on the 1.2 default give
                // 5.2.
                playTime += 2.0f;
            }
        }
        

        // targetArray must not be null here, even for an area skill.
        varTab.GetFsmInt(BattleAEUtil.AEEvent.ATTACK_NUM).Value = targetArray.Length;

        Vector3[] paths = new Vector3[3];
        if (targetArray.Length > 1 && !isAOE) {
            Vector3 attack_target_position_ = Vector3.zero;
            // Only targets 2 and 3 get their own end point, angle and event, named end_position2
            // and end_position3. Any further targets are ignored. When a target's card is null,
            // the previous target's point is reused.
            for (int i = 2; i <= targetArray.Length; i++) {
                if (i > TOTAL_NUM) {
                    break;
                }
                playMaker.SendEvent(VAR_END_POSITION + i);
                AttackTarget target = targetArray[i - 1];
                if (target.battleCard != null) {
                    attack_target_position_ = new Vector3(target.battleCard.CardGameObject.transform.position.x,
                        target.battleCard.CardGameObject.transform.position.y, POSITION_Z);
                }
                varTab.GetFsmFloat(VAR_ROTATE_ANGLE + i).Value = GameUtils.getRotateAngel(
                    attackPosition, attack_target_position_);
                varTab.GetFsmVector3(VAR_END_POSITION + i).Value = attack_target_position_;
            }
        }
        // Both curve points are quarter steps of the attack vector, pushed apart sideways. From
        // (0,0,-5) to (0,8,-5), d is (0,2,0), path_1 is (3,2,0) and path_2 is (-3,6,0).
        Vector3 d = (attack_target_position - attackPosition) / 4;
        paths[0] = d + new Vector3(3, 0, 0);
        paths[1] = d * 3 + new Vector3(-3, 0, 0);

        varTab.GetFsmVector3(VAR_END_POSITION).Value = attack_target_position;
        varTab.GetFsmVector3(VAR_PATH_1).Value = paths[0];
        varTab.GetFsmVector3(VAR_PATH_2).Value = paths[1];
        varTab.GetFsmFloat(VAR_ROTATE_ANGLE).Value = GameUtils.getRotateAngel(
            attackPosition, attack_target_position);

        if (curAtk.combo > 0) {
            UnityEngine.Camera.main.SendMessage("UpdateComobo", 1);
        }

        BattleAEController bcontroler = ae.GetComponent<BattleAEController>();
        // The prefab must carry a BattleAEController, and it receives the attack data before the
        // show event starts it.
        bcontroler.SetAttackData(attacker, targetArray);
        bcontroler.SetAttackTeamData(curAtk, atkTeam);


        playMaker.SendEvent(AEEvent.SHOW_AE);

        //计算技能播放的总时间
        if (curAtk.combo > 0) {
            GLogger.Log(playTime);
            // Every combo hit adds the prefab's combo time, so 1.2 seconds with a combo time of
            // 0.3 and a combo of 2 gives 1.8.
            playTime += preTime * curAtk.combo;
        }
        return playTime;
    }    
}
