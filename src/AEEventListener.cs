/*
 * Turns animation-end callbacks into events on a PlayMaker state machine and picks each event name
 * from the machine's variables. ReleaseAnimEnd counts down the machine's loop_num on every call.
 * It also reports a running combo count to the main camera through SendMessage.
 */
using UnityEngine;

public class AEEventListener : MonoBehaviour {
	private const string EVENT_PREPARE_END = "prepare_end";
	private const string EVENT_FLY_END = "fly_end";
	private const string EVENT_RELEASE_END = "release_end";
	private const string EVENT_LOOP_END = "loop_end";
	public PlayMakerFSM aeFSM;
	public int isOnce = 0;

	private int comoboCount = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only the pass where i equals attackNum sends anything, so attackNum 3 sends "prepare_end3",
	/// and 1 or less sends plain "prepare_end".
	/// </summary>
	public void PrepareAnimEnd() {
		int attackNum = aeFSM.FsmVariables.GetFsmInt("attackNum").Value;
		if (attackNum > 1) {
			for (int i = 2; i <= attackNum; i++) {
				if(i == attackNum) {
					aeFSM.SendEvent(EVENT_PREPARE_END + i);
				}
			}
		}else {
			aeFSM.SendEvent(EVENT_PREPARE_END);
		}
	}
	public void FlyAnimEnd() {
		aeFSM.SendEvent(EVENT_FLY_END);
	}
	/// <summary>
	/// Each call lowers loop_num by one and writes it back. At 0 or below it sends release_end and
	/// passes loop_num, not comoboCount, to UpdateComobo. Otherwise it sends loop_end with
	/// comoboCount, which starts at 1, so the first call reports 2.
	/// </summary>
	public void ReleaseAnimEnd() {
		if(isOnce == 1) {
			return;
		}
		int loop_num = aeFSM.FsmVariables.GetFsmInt("loop_num").Value;
		comoboCount ++;
		loop_num --;
		aeFSM.FsmVariables.GetFsmInt("loop_num").Value = loop_num;
		if(loop_num <= 0) {
			aeFSM.SendEvent(EVENT_RELEASE_END);
			Camera.main.SendMessage("UpdateComobo",loop_num);
		} else {
			aeFSM.SendEvent(EVENT_LOOP_END);
			if(loop_num > 0){
				Camera.main.SendMessage("UpdateComobo",comoboCount);
			}
		}
	}
}
