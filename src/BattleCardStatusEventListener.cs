/*
 * Relays a card's run, attack and under-attack animation ends to the card's PlayMaker FSM as the
 * matching event names.
 */
using UnityEngine;

public class BattleCardStatusEventListener : MonoBehaviour {
	public PlayMakerFSM cardFSM;

	/// <summary>
	/// These event names must match the transitions defined in cardFSM.
	/// </summary>
	private class CardEvent {
		public const string RUN_END = "run_end";
		public const string UNDER_ATTACK_END = "under_attack_end";
		public const string ATTACK_END = "attack_end";
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void RunEnd() {
		cardFSM.SendEvent(CardEvent.RUN_END);
	}

	public void AttackEnd() {
		cardFSM.SendEvent(CardEvent.ATTACK_END);
	}
	public void UnderAttackEnd() {
		cardFSM.SendEvent(CardEvent.UNDER_ATTACK_END);
	}
}
