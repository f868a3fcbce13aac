/*
 * Fills a post-game result popup and hands control back through two callbacks. Tapping the
 * background runs faildCallBack and then removes the popup. The pick button removes the popup
 * first and then runs callbackToDup. Reward amounts are the AwardfuWen totals minus the player's
 * cached soulStone and soulPower. The cache is then overwritten with those totals, so a second
 * call on the same data shows zero gain.
 */
using UnityEngine;
public class NotStarSettlementView : MonoBehaviour
{

    public UILabel titleSuccLabel;
    public UILabel descLabel;
    public UILabel pickedLabel;
    public UILabel stoneLabel;
    public UILabel moneyLabel;
    public UIButton pickBtn;


    public GameObject awardGb;
    public GameObject pickedGb;
    public GameObject win;
    public GameObject lose;
    public GameObject over;

    public GameObject AwardGrid;

    public CallBackToDup callbackToDup;
    public FaildCallBack faildCallBack;

    // Use this for initialization
    void Start()
    {

        // Uses GetComponent rather than UIEventListener.Get, so the pick button must already carry
        // a listener.
        pickBtn.GetComponent<UIEventListener>().onClick = pickClickHandler;
        UIEventListener.Get(gameObject).onClick = BackClick;
    }

    void OnDestroy()
    {
    }
    private void BackClick(GameObject gb)
    {
        if (faildCallBack != null)
        {
            faildCallBack();
        }
        GameUtils.removePopupComponent(gameObject);
    }
    private void pickClickHandler(GameObject gb)
    {
        GameUtils.removePopupComponent(gameObject);
        CallcallBackFun();
    }

    private void CallcallBackFun()
    {
        if (callbackToDup != null)
        {
            callbackToDup();
            GLogger.Log("WintheGame");
        }
    }


    public void setSettlementInfo(int gameId, int symbol, int isHasAward, AwardfuWen awardData)
    {
        GLogger.Log(awardData.soulPower + "33333333333333333333333");
        // A positive isHasAward shows the picked layout; otherwise the award layout is shown.
        bool hasAward = isHasAward > 0;
        string title = hasAward ? "挑战成功，太棒了！" : "解除禁制成功！恭喜神使！";
        string desc = hasAward ? "在完成使命任务后完成挑战，可获得高额奖励哦！" : "这些是先辈们封印在禁制的宝物，只有凭实力打开禁制的人才能得到，请上仙收好！";
        titleSuccLabel.text = title;
        descLabel.text = desc;
        SmallGame sg = SQLiteDataManager.GetInstance().getSmallGameData(gameId, symbol);
        awardGb.SetActive(!hasAward);
        pickedGb.SetActive(hasAward);
        // Amounts are filled only when the SmallGame row exists. For example, an award soulStone
        // of 150 against a cached 100 shows 50, and a smaller total shows 0.
        if (sg != null)
        {
            int[] stoneAndMoneyResult = new int[2];
            stoneAndMoneyResult[0] = awardData.soulStone - PlayerDataManager.GetInstance().GetPlayerInfo().soulStone;
            stoneAndMoneyResult[1] = awardData.soulPower - PlayerDataManager.GetInstance().GetPlayerInfo().soulPower;
            if (stoneAndMoneyResult[0] < 0)
            {
                stoneAndMoneyResult[0] = 0;
            }
            if (stoneAndMoneyResult[1] < 0)
            {
                stoneAndMoneyResult[1] = 0;
            }
            stoneLabel.text = stoneAndMoneyResult[0].ToString();
            moneyLabel.text = stoneAndMoneyResult[1].ToString();
            GLogger.Log(stoneAndMoneyResult[0]);
            // The cache is updated only in this branch, so with no row the next settlement still
            // diffs against the old values.
            PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = awardData.soulPower;
            PlayerDataManager.GetInstance().GetPlayerInfo().soulStone = awardData.soulStone;
        }
    }

    public void ShowAward(AwardfuWen awardData)
    {
        string title = string.Empty;
        string desc = string.Empty;

        // A positive finalPrize is a prop id. It is added to the grid and the package, and the
        // over state is shown; otherwise the win state is shown.
        if (awardData.settleAmount.finalPrize > 0)
        {
            GameUtils.addDropToContent(AwardGrid, 3, awardData.settleAmount.finalPrize, false, 1);
            PropDataManager.GetInstance().AddPackagProps(awardData.settleAmount.finalPrize, 1);

            title = "哇哦！通关了，上仙好本领！";
            over.SetActive(true);
            desc = "这是我们对表现卓越者的奖励，请上仙收好！\n记得下次再来呦！";
        }
        else
        {
            title = "解除禁制成功！恭喜神使！";
            win.SetActive(true);
            desc = "这些是先辈们封印在禁制的宝物，只有凭实力打开禁制的人才能得到，请上仙收好！";
        }


        titleSuccLabel.text = title;
        descLabel.text = desc;
        // prize and addSoulPower each add their own type 5, id 24001 entry when positive.
        if (awardData.settleAmount.prize > 0)
        {
            GameUtils.addDropToContent(AwardGrid, 5, 24001, false, awardData.settleAmount.prize);
        }

        if (awardData.settleAmount.addSoulPower > 0)
        {
            GameUtils.addDropToContent(AwardGrid, 5, 24001, false, awardData.settleAmount.addSoulPower);
        }

        // The soul stone gain is shown only when positive, as a type 4, id 24002 entry.
        int soulStone = awardData.soulStone - PlayerDataManager.GetInstance().GetPlayerInfo().soulStone;
        if (soulStone > 0)
        {
            GameUtils.addDropToContent(AwardGrid, 4, 24002, false, soulStone);
        }

        PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = awardData.soulPower;
        PlayerDataManager.GetInstance().GetPlayerInfo().soulStone = awardData.soulStone;
        // Called after every entry is added, so the grid lays them all out once.
        AwardGrid.GetComponent<UIGrid>().Reposition();
    }

    public delegate void CallBackToDup();

    public delegate void FaildCallBack();

}
