/*
 * Runs a panel that spends soul stones for silver, with a daily use limit that depends on VIP
 * level. Start wires the button and fills the remaining-uses and cost labels. UpdateRemainLabel
 * also stores the daily limit in vipMidasTimes, which the click handler compares with today's
 * count. A click checks the limit and the stone balance locally, sends one request and disables
 * the button until GetEnshrinementListResultCallBack runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MidasTouchComponent : MonoBehaviour
{
    public delegate void ClickMidasButtonDelegate();
    public UIButton midasButton;
    private bool isShow = false;
    public PlayMakerFSM infoFSM;
    public UILabel remainLabel;
    private int howMuchSilver = 0;
    private bool isFastClick = false;
    /// <summary>
    /// Daily limit for the player's VIP level. It is written only when the used count does not
    /// exceed the rule's limit; otherwise it keeps its earlier value, 0 at first, and every click
    /// is refused.
    /// </summary>
    private int vipMidasTimes = 0;
    public UILabel stoneLabel;
    public UILabel moneyLabel;  //一键点石花费银币
	/// <summary>
	/// Blocks a second request while one is pending. It is cleared on a sent click and restored on
	/// every path of the result callback.
	/// </summary>
	private bool canClick = true;
	/// <summary>
	/// Invoked after each use the server confirms with status 1.
	/// </summary>
	public ClickMidasButtonDelegate clickMidasButtonDelegate = null;
    // Use this for initialization
    void Start()
    {
        midasButton.GetComponent<UIEventListener>().onClick = MidasButtonClick;
        UpdateRemainLabel();
        UpdateStoneLabel();

        // Guide view 53 is set before showGuide; OnDestroy switches it back to 19.
        GuideController.GetInstance().curViewId = 53;
        GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, null);
    }
        
    private void UpdateRemainLabel()
    {
        List<VIPRule> vipLevelValueList = SQLiteDataManager.GetInstance().GetAllVipLevelData();
        // Finds the rule whose level equals the player's VIP level. If no rule matches, neither
        // the label nor the limit changes.
        for (int i = 0; i < vipLevelValueList.Count; i++)
        {
            VIPRule value = vipLevelValueList[i];
            if (value.level == PlayerDataManager.GetInstance().GetPlayerInfo().vipLevel)
            {
                if (value.midasTimes >= PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes)
                {
                    // Example: a limit of 10 with 3 used shows 7/10.
                    remainLabel.text = String.Format("（今日可用{0}/{1}）", value.midasTimes - PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes, value.midasTimes);
                    // 更新一键点石的次数
                    vipMidasTimes = value.midasTimes;
                }
                else
                {
                    // A used count above the limit shows 0 rather than a negative number.
                    remainLabel.text = String.Format("（今日可用{0}/{1}）", 0, value.midasTimes);
                }
                break;
            }
        }
    }

    private void UpdateStoneLabel()
    {
        int todayTimes = PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes;
        // The cost is looked up for the next use: after 2 uses, the rule for use 3 is shown.
        CostRuleData costRuleValue = SQLiteDataManager.GetInstance().GetCostRuleDataByTimes(todayTimes + 1);
        stoneLabel.text = costRuleValue.midasTouch.ToString();
        // Computed locally as 20000 plus 100 per player level, so level 30 shows 23000.
        moneyLabel.text = (20000 +  PlayerDataManager.GetInstance().GetPlayerInfo().level * 100).ToString();
    }

    public void Show()
    {
        infoFSM.SendEvent("show");
        isShow = true;
    }

    void Hidden()
    {
        infoFSM.SendEvent("hide");
        isShow = false;
    }

    void MidasButtonClick(GameObject gb)
    {
		if (!canClick) {
			return ;
		}
        if (PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes >= vipMidasTimes)
        {
            EventDispatcher.GetInstance().DispatchEvent(CommonMesgTips.SHOW_COMM_MSG_TIPS, new CommonMesgTips.ShowMsg("次数不足！", 2));
            return;
        }

        int todayTimes = PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes;
        CostRuleData costRuleValue = SQLiteDataManager.GetInstance().GetCostRuleDataByTimes(todayTimes + 1);
        // Too few stones opens the stone purchase window instead of sending a request.
        if (PlayerDataManager.GetInstance().GetPlayerInfo().soulStone < costRuleValue.midasTouch)
        {
            RechargeManager.GetInstance().PopUpStoneWindow();
            return;
        }
        GuideController.GetInstance().nextGuide(gb.name);
        NetManager.MidasTouchDataReq.GetInstance().GetMidasTouchData(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, GetEnshrinementListResultCallBack);
		// The button is disabled and canClick cleared together, so repeated taps cannot send
		// duplicate requests.
		midasButton.isEnabled = false;
		canClick = false;
    }

	private void OnDestroy(){
		GuideController.GetInstance().curViewId = 19;
		GuideController.GetInstance ().nextGuide ("GuideTouceBack");
	}

    /// <summary>
    /// Null data only re-allows clicks and the button. A status other than 1 changes nothing. The
    /// local use count goes up only after the server confirms, and then both labels are refreshed.
    /// </summary>
    private void GetEnshrinementListResultCallBack(EventBase eb)
    {
        object content = eb.eventValue;
        if (content != null)
        {
            CommonResult<MidasTouchData> enshrinementData = (CommonResult<MidasTouchData>)content;
			if (enshrinementData.data == null) {
				canClick = true;
				midasButton.isEnabled = true;
				return;
			}
			MidasTouchData midasData = enshrinementData.data;
			howMuchSilver = midasData.soulPower;
			if (midasData.status == 1)
            {
				// A multiple above 1 adds a strike popup and sound effect 38 to the silver popup.
				if (midasData.multiple > 1) {

					this.gameObject.GetComponent<MidasAnimationController> ().PopUpStrike (midasData.multiple);
					this.gameObject.GetComponent<MidasAnimationController> ().PopUpSilver (midasData.soulPower);
					AudioManager.GetInstance ().PlayWhichEffect (38);
				} else {
					this.gameObject.GetComponent<MidasAnimationController> ().PopUpSilver (midasData.soulPower);
				}
				PlayerDataManager.GetInstance ().UpdatePlayerSilver (midasData.soulPower);
				PlayerDataManager.GetInstance ().UpdatePlayerStone (midasData.soulStone);
				// The count is incremented before both labels refresh, so they show the next use's
				// remaining count and cost.
				PlayerDataManager.GetInstance ().GetTaskAwardData ().midasTimes++;
				UpdateRemainLabel ();
				UpdateStoneLabel ();
				if (clickMidasButtonDelegate != null) {
					clickMidasButtonDelegate ();
				}
            }
        }
		// Reached for null content, a non-1 status and success alike, so the button always comes
		// back.
		canClick = true;
		midasButton.isEnabled = true;
    }
}
