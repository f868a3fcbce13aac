/*
 * Runs the battle result sequence. ShowBattleResultAnim sends the win or failure event to the FSM
 * and plays a sound. ShowWinMoji and ShowFailureMoji tween a value from 0 to 1 over one second
 * into the sprite's fillAmount, then send ShowMojiEnd back to the FSM. ShowResultTextEnd forwards
 * the text animation's end.
 */
using UnityEngine;

public class BattleResultAnim : MonoBehaviour {

	public PlayMakerFSM battleResultFSM;
	public UISprite winMojiSprite;
	public UISprite failureMojiSprite;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays effect 40 on a win and 41 on a loss.
	/// </summary>
	public void ShowBattleResultAnim(bool isWin) {
		GLogger.Log ("ShowBattleResultAnim result=" + isWin);
		if (isWin) {
			battleResultFSM.SendEvent("ShowWinAnim");
			AudioManager.GetInstance ().PlayWhichEffect (40);
		} else {
			battleResultFSM.SendEvent("ShowFailureAnim");
			AudioManager.GetInstance ().PlayWhichEffect (41);
		}
	}

	public void ShowWinMoji () {
		// The tween runs on the sprite's object, but its update and complete callbacks are sent to
		// this object by name. These strings must match methods on this component.
		iTween.ValueTo(winMojiSprite.gameObject,iTween.Hash(
			"from", 0f,
			"to", 1f,
			"easetype", iTween.EaseType.easeInQuart, 
			"time", 1.0f,
			"onupdatetarget", this.gameObject,
			"onupdate","UpdateWinMojiFromValue",
			"oncompletetarget", this.gameObject,
			"oncomplete","ShowMojiEnd"
			));
	}

	public void ShowFailureMoji() {
		GLogger.Log ("ShowFailureMoji");
		iTween.ValueTo(failureMojiSprite.gameObject,iTween.Hash(
			"from", 0f,
			"to", 1f,
			"easetype", iTween.EaseType.easeInQuart, 
			"time", 1.0f,
			"onupdatetarget", this.gameObject,
			"onupdate","UpdateFailureMojiFromValue",
			"oncompletetarget", this.gameObject,
			"oncomplete","ShowMojiEnd"
			));
	}

	public void UpdateWinMojiFromValue(float newValue) {
		winMojiSprite.fillAmount = newValue;
	}

	public void ShowMojiEnd() {
		battleResultFSM.SendEvent("ShowMojiEnd");
	}

	public void UpdateFailureMojiFromValue(float newValue) {
		failureMojiSprite.fillAmount = newValue;
	}

	public void ShowResultTextEnd() {
		battleResultFSM.SendEvent("ShowResultTextEnd");
	}
}
