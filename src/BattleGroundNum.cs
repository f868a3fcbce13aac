/*
 * Shows the current and total wave numbers and starts the wave banner through a PlayMaker FSM.
 * When the banner ends, it tells notificationObject through SendMessage. SetTotalGroundNum sets
 * the total that PlayMonsterBatchNum compares against.
 */
using UnityEngine;

public class BattleGroundNum : MonoBehaviour {
	public PlayMakerFSM battleGroundAnimFSM;
	public GameObject notificationObject;

	public UILabel curGroundNumLabel;
	public UILabel totalGroundNumLabel;

	private int totalGroundNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void BattleGroundAnimEnd() {
		notificationObject.SendMessage("BattleGroundAnimEnd");	
	}

	/// <summary>
	/// The last wave, where the number equals the total, fires the boss event and leaves the
	/// current label unchanged. Until SetTotalGroundNum runs, the total is 0.
	/// </summary>
	public void PlayMonsterBatchNum(int curGroundNum) {
		if(curGroundNum == this.totalGroundNum) {
			battleGroundAnimFSM.SendEvent("PlayBossBatchNum");
		}else {
			this.curGroundNumLabel.text = curGroundNum.ToString();
			battleGroundAnimFSM.SendEvent("PlayMonsterBatchNum");
		}
	}

	public void PlayBossBatch() {
		battleGroundAnimFSM.SendEvent("PlayBossBatchNum");
	}

	public void SetTotalGroundNum(int totalGroundNum) {
		this.totalGroundNum = totalGroundNum;
		totalGroundNumLabel.text = this.totalGroundNum.ToString();
	}
}
