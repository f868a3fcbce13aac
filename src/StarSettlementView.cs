/*
 * Settlement popup for a star-rated small game. It picks title and description text by comparing
 * the earned star level with the best level recorded in data, lights the stars, and fills three
 * reward tiers from the SmallGame config. The pick button removes the popup, which ends in
 * OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarSettlementView : MonoBehaviour {

	public delegate void CallBackToDup();
	public List<UISprite> starts;
	public UILabel titleSuccLabel;
	public UILabel descLabel;
	public UILabel pickedLabel;
	public UILabel oneMoneyLabel;
	public UILabel onePickedLabel;
	public UILabel oneStoneLabel;
	
	public UILabel twoMoneyLabel;
	public UILabel twoStoneLabel;
	public UILabel twoPickedLabel;

	public UILabel threePickedLabel;
	public UILabel threeMoneyLabel;
	public UILabel threeStoneLabel;

	public UIButton	pickBtn;

	public GameObject awardGb;
	public GameObject pickedGb;
	public CallBackToDup callbackToDup;
	// Use this for initialization
	void Start () {
		pickBtn.GetComponent<UIEventListener>().onClick=pickClickHandler;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDestroy(){
		// However the view closes (the pick button removes the popup), callbackToDup runs once, here.
		if(callbackToDup!=null){
			callbackToDup();
		}
	}
	private void pickClickHandler(GameObject gb){
		GameUtils.removePopupComponent(this.gameObject);
	}
	public void setSettlementInfo(int gameType, int symbol,int starLevel,AwardfuWen data){
		bool isPicked = currentLevelIsPicked(starLevel,data);
		// Chooses the "challenge" text when a best level of 1 or more is already at or below
		// starLevel.
		string titleStr = isPicked?"挑战成功，太棒了！":"解除禁制成功！恭喜神使！";
		string descStr = isPicked?"在完成使命任务后完成挑战，可获得高额奖励哦！":"这些是先辈们封印在禁制的宝物，只有凭实力打开禁制的人才能得到，请上仙收好！";
		titleSuccLabel.text = titleStr;
		descLabel.text = descStr;
		upateStart(starLevel);
		SmallGame smallGame = SQLiteDataManager.GetInstance().getSmallGameData(gameType,symbol);
		// When a config is found, this is overwritten below. For example, highLevel 2 with
		// starLevel 3 is hidden here, then shown because 2 < 3.
		pickBtn.gameObject.SetActive(!isPicked);
		if(smallGame!=null){
			if(isFinish(data,smallGame.type)){
				awardGb.SetActive(false);
				pickedGb.SetActive(true);
			}
			else{
				awardGb.SetActive(true);
				pickedGb.SetActive(false);
			}

			pickBtn.gameObject.SetActive(data.highLevel < starLevel);
			// Index 0 is passed as stone and index 1 as money.
			int[] stoneAndMoney = GameUtils.getStoneAndMoney(smallGame.oneStar);
			setMoneyAndTitle(oneMoneyLabel,oneStoneLabel,onePickedLabel,data.highLevel<starLevel,starLevel>=1,stoneAndMoney[0],stoneAndMoney[1]);
			stoneAndMoney = GameUtils.getStoneAndMoney(smallGame.twoStar);
			setMoneyAndTitle(twoMoneyLabel,twoStoneLabel,twoPickedLabel,data.highLevel<starLevel,starLevel>=2,stoneAndMoney[0],stoneAndMoney[1]);
			stoneAndMoney = GameUtils.getStoneAndMoney(smallGame.threeStar);
			// Each tier shows once its star count is reached: tier one from 1 star, two from 2, three from 3.
			setMoneyAndTitle(threeMoneyLabel,threeStoneLabel,threePickedLabel,data.highLevel<starLevel,starLevel>=3,stoneAndMoney[0],stoneAndMoney[1]);
		}
	}
	/// <summary>
	/// Type 0 counts as finished at best level 1. Every other type needs 3.
	/// </summary>
	private bool isFinish(AwardfuWen data,int type){
		if(type == 0){
			return data.highLevel ==1;
		}else{
			return data.highLevel==3;
		}
	}
	/// <summary>
	/// Star rs lights when rs+1 is at most level, so level 2 lights the first two.
	/// </summary>
	private void upateStart(int level){
		for(int rs=0;rs<starts.Count;rs++){
			if(rs+1<=level){ 
				starts[rs].spriteName="UI_Jinzhi01_D";
			}
			else{
				starts[rs].spriteName="UI_Jinzhi02_D";
			}
		}
	}
	private bool currentLevelIsPicked(int starLevel,AwardfuWen data){//data not null
		// A best level of 0 counts as not picked.
		if(data.highLevel>0 && data.highLevel<=starLevel){ return true;}
		else return false;
	}
	/// <summary>
	/// When status is true, meaning a new best, the money and stone row is shown and the picked
	/// label hidden. When it is false, the reverse. isGrateLevel toggles the whole tier.
	/// </summary>
	private void setMoneyAndTitle(UILabel moneyLabel,UILabel stoneLabel,UILabel pickedLabel,bool status, bool isGrateLevel,int stone,int money){
		pickedLabel.transform.parent.gameObject.SetActive(isGrateLevel);
		pickedLabel.gameObject.SetActive(!status);
		moneyLabel.transform.parent.gameObject.SetActive(status);
		moneyLabel.text=money.ToString();
		stoneLabel.text=stone.ToString();
	}
}
