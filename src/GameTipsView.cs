/*
 * Fills a small-game help panel from a SmallGame row with the rule text, a per-star condition list
 * and three star rows. Each row shows a step limit with its stone and money reward. Rewards come
 * from GameUtils.getStoneAndMoney on the star's gift id, read as index 0 stone and index 1 money.
 * A row whose stone and money are both zero or less is hidden.
 */
using System;
using UnityEngine;

public class GameTipsView : MonoBehaviour
{

    public UILabel tipsDesc;
    public UILabel conditionDesc;

    public UILabel oneStarTitle;
    public UILabel twoStarTitle;
    public UILabel threeStarTitle;

    public UILabel oneMoneyLabel;
    public UILabel oneStoneLabel;

    public UILabel twoMoneyLabel;
    public UILabel twoStoneLabel;

    public UILabel threeMoneyLabel;
    public UILabel threeStoneLabel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void setTipsViewInfo(int type, int gameId)
    {
        // When the row is missing, nothing is changed and the labels keep their old text.
        SmallGame sg = SQLiteDataManager.GetInstance().getSmallGameData(type, gameId);
        if (sg == null)
        {
            return;
        }
        tipsDesc.text = sg.ruleDescription;
        string condition = getCondition(sg);
        conditionDesc.text = condition;
        // Type 1 gives each star its own gift and step limit.
        if (sg.type == 1)
        {
            int[] stoneAndMoneyResult = getStoneAndMoney(sg.oneStar);
            setMoneyAndTitle(oneStarTitle, oneMoneyLabel, oneStoneLabel, 1, sg.oneStartCondition, stoneAndMoneyResult[0], stoneAndMoneyResult[1]);
            stoneAndMoneyResult = getStoneAndMoney(sg.twoStar);
            setMoneyAndTitle(twoStarTitle, twoMoneyLabel, twoStoneLabel, 2, sg.twoStartCondition, stoneAndMoneyResult[0], stoneAndMoneyResult[1]);
            stoneAndMoneyResult = getStoneAndMoney(sg.threeStar);
            setMoneyAndTitle(threeStarTitle, threeMoneyLabel, threeStoneLabel, 3, sg.threeStartCondition, stoneAndMoneyResult[0], stoneAndMoneyResult[1]);
        }
        else
        {
            // Other types show only the one-star gift. It goes in the middle row, titled as one
            // star but with the two-star step limit. The other rows get zero rewards, so they are
            // hidden.
            int[] stoneAndMoneyResult = getStoneAndMoney(sg.oneStar);
            setMoneyAndTitle(twoStarTitle, twoMoneyLabel, twoStoneLabel, 1, sg.twoStartCondition, stoneAndMoneyResult[0], stoneAndMoneyResult[1]);
            setMoneyAndTitle(oneStarTitle, oneMoneyLabel, oneStoneLabel, 2, sg.oneStartCondition, 0, 0);
            setMoneyAndTitle(threeStarTitle, threeMoneyLabel, threeStoneLabel, 3, sg.threeStartCondition, 0, 0);
        }

    }

    private int[] getStoneAndMoney(int giftId)
    {
        return GameUtils.getStoneAndMoney(giftId);
    }


    private void setMoneyAndTitle(UILabel title,
                                  UILabel moneyLabel,
                                  UILabel stoneLabel,
                                  int startNum,
                                  int condition,
                                  int stone,
                                  int money)
    {
        if (stone <= 0 && money <= 0)
        {
            // Hides the title's parent, which takes the whole star row with it.
            title.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            title.transform.parent.gameObject.SetActive(true);
        }

        title.text = getTitleValue(startNum, condition);
        moneyLabel.text = money.ToString();
        stoneLabel.text = stone.ToString();

    }

    /// <summary>
    /// Maps stars 1 to 3 to a numeral. Out of range leaves the numeral empty; for example, (4, 20)
    /// gives "星：20步以内".
    /// </summary>
    private string getTitleValue(int starNum, int condition)
    {
        string title = string.Empty;
        string[] numArr = "一,二,三".Split(',');
        if ((starNum - 1) < numArr.Length && (starNum - 1) >= 0)
        {
            title = numArr[starNum - 1];
        }
        title = String.Format("{0}星：{1}步以内", title, condition);
        return title;
    }
    /// <summary>
    /// Lists only stars whose gift id is above zero, separated by newlines. If oneStar is 0 but
    /// twoStar isn't, the text starts with a newline.
    /// </summary>
    private string getCondition(SmallGame sg)
    {
        string strCondition = string.Empty;

        if (sg.oneStar > 0)
        {

            strCondition += getTitleValue(1, sg.oneStartCondition);

        }
        if (sg.twoStar > 0)
        {
            strCondition = strCondition + "\n" + getTitleValue(2, sg.twoStartCondition);
        }
        if (sg.threeStar > 0)
        {
            strCondition = strCondition + "\n" + getTitleValue(3, sg.threeStartCondition);
        }

        return strCondition;




    }


}
