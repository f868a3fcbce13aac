/*
 * Plays named Animator states for a battle card's life cycle: entry, attack, being hit, buffs,
 * death and revival. Some entry points chain a second state after a delay with Invoke. Numeric
 * action codes from callers are mapped to state names. Under-attack codes above 20 go to the buff
 * animations instead.
 */
using UnityEngine;
using System;

public class BattleCardStatusAnim : MonoBehaviour {

	/// <summary>
	/// These strings must match the Animator state names. UNDER_BUFF_ANIM is a prefix that gets a
	/// number appended.
	/// </summary>
	public class CardAnimStatus{
		public const string DEATH = "AmimCardDeath"; 
		public const string INIT = "CardInitAnim"; 
		public const string INIT1 = "CardInitAnim0"; 
		public const string SHOW = "CardBattleShow"; 
		public const string PLAYER_DEATH = "AnimPlayerCardDeath"; 
		public const string RUN = "AnimCardRun"; 
		public const string ATTACK0 = "CardAttackAction0";
		public const string ATTACK1 = "CardAttackAction1";
		public const string ATTACK2 = "CardAttackAction2";
		public const string ATTACK3 = "CardAttackAction3";
		public const string UNDER_ATTACK0 = "CardUnderAttackAction0";
		public const string UNDER_ATTACK1 = "CardUnderAttackAction1";
		public const string PLAYER_RENASCENCE = "PlayerRenascenceAnim";
		public const string UNDER_BUFF_ANIM = "BuffAnim_";
		public const string NOT_CARD_UNDER_ATK = "NotCardUnderAttack";
		public const string CARD_DISAPPEAR = "CardDisappear";
		public const string CARD_RUN1 = "CardRunAnim1";
		public const string CARD_RUN2 = "CardRunAnim2";
		public const string CARD_RUN3 = "CardRunAnim3";
		public const string CARD_RUN_STOP3 = "CardRunStop3";
		public const string PLAYER_CARD_DEATH = "PlayerCardDeath";
		public const string RECOVER_TO_CARD = "RecoverToCard";
		public const string CARD_IMAGE_BIG = "CardImgScaleBig";
	}

	public Animator animator;

	/// <summary>
	/// Enemy cards play INIT at once. Every other camp plays INIT1, then SHOW after a random 0.8 to
	/// 1.5 second delay, so those cards appear staggered.
	/// </summary>
	public void initAnim(int camp) {
		if (camp == BattleTeam.TeamCamp.ENEMY) {
			animator.Play (CardAnimStatus.INIT);
		}else {
			animator.Play (CardAnimStatus.INIT1);
			Invoke ("randomShowCard", UnityEngine.Random.Range (0.8f , 1.5f));
		}
	}

	private void randomShowCard() {
		this.animator.Play (CardAnimStatus.SHOW);
	}

	/// <summary>
	/// A monster plays DEATH and stops there. Other cards play PLAYER_DEATH, then switch to
	/// PLAYER_CARD_DEATH 0.5 seconds later through ChangeToDeathState.
	/// </summary>
	public void DeathAnim(bool isMonster) {
		if (isMonster) {
			animator.Play (CardAnimStatus.DEATH);
		} else {
			animator.Play (CardAnimStatus.PLAYER_DEATH);
			Invoke("ChangeToDeathState", 0.5f);
		}
	}
	
	private void ChangeToDeathState(){
		this.animator.Play (CardAnimStatus.PLAYER_CARD_DEATH);
	}

	public void PlayRunAnim() {
		this.animator.Play (CardAnimStatus.CARD_RUN3);
	}

	public void PlayerRenascence() {
		this.animator.Play(CardAnimStatus.PLAYER_RENASCENCE);
	}
	public void RecoverToCard() {
		this.animator.Play (CardAnimStatus.RECOVER_TO_CARD);
	}
	public void PlayPreFlyAnim() {
		this.animator.Play (CardAnimStatus.CARD_IMAGE_BIG);
	}

	/// <summary>
	/// Actions 0 and 1 both play ATTACK0. Actions 2 and 3 play their own states. Any other value
	/// only logs, and the animator is left unchanged.
	/// </summary>
	public void PlayAttackAnim(int attackAction) {
		switch (attackAction)
		{
		case 0:
			this.animator.Play(CardAnimStatus.ATTACK0);
			break;
		case 1:
			this.animator.Play(CardAnimStatus.ATTACK0);
			break;
		case 2:
			this.animator.Play(CardAnimStatus.ATTACK2);
			break;
		case 3:
			this.animator.Play(CardAnimStatus.ATTACK3);
			break;
		default:
			GLogger.Log("no action");
			break;
		}
	}
	/// <summary>
	/// Codes above 20 are buff hits. Codes 0 and 1 play UNDER_ATTACK0. Anything else, including 2
	/// to 20 and negatives, stops recording and playback, resets playbackTime and plays
	/// NOT_CARD_UNDER_ATK.
	/// </summary>
	public void PlayUnderAttackAnim(int underAttackAction) {
		if(underAttackAction > 20) {
			PlayBuffUnderAttackAnim(underAttackAction);
			return;
		}
		switch (underAttackAction) {
		case 0:
			this.animator.Play(CardAnimStatus.UNDER_ATTACK0);
			break;
		case 1:
			this.animator.Play(CardAnimStatus.UNDER_ATTACK0);
			break;
		default:
			this.animator.StopRecording();
			this.animator.StopPlayback();
			this.animator.playbackTime = 0;
			this.animator.Play(CardAnimStatus.NOT_CARD_UNDER_ATK);
			break;
		}
	}

	/// <summary>
	/// Subtracts 20 and forces any result outside 1..2 to 1, so 22 plays "BuffAnim_2" and 25 plays
	/// "BuffAnim_1".
	/// </summary>
	public void PlayBuffUnderAttackAnim(int underAttackAction) {
		underAttackAction -= 20;
		if(underAttackAction > 2 || underAttackAction < 1) {
			underAttackAction = 1;
		}
		GLogger.Log("===========PlayUnderAttackAnim=========" + underAttackAction);
		this.animator.Play(CardAnimStatus.UNDER_BUFF_ANIM + underAttackAction);
	}

}
