/*
 * Shows a popup with one card's full details and the buttons that lead from it to other card
 * screens. On Awake it places a CardShow prefab under CardShowNode and binds the button clicks.
 * Init then fills, in order, the card art, the name and stats, the skill rows and the XianYuan
 * rows, and last decides which buttons are visible through SetViewMode. Level-up, evolve and
 * change-card clicks close this popup, call HiddenParent(false) and then hand off to another view
 * or to the changeCard listener. The special-skill tips popup reports a new skill id back through
 * UpdateSpecialSkill, which rebuilds the skill rows and then calls updateClickIconView.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CardDetailView : IBaseView
{
	public delegate void ChangeCardHandler ();
	public delegate void VoidDelegate ();
	public delegate void ClickBtnHiddenParent (bool value);
	public delegate void DestoryCallBack ();
	public delegate void UpdateClickIconView ();
	public GameObject CardShowNode;
	public UILabel cardName;
	public UILabel cardLevel;
	public UILabel cardHp;
	public UILabel cardAttack;
	public UILabel cardPhyDef;
	public UILabel cardMagicDef;
	public UILabel cardObtain;
	public UILabel cardProfession;
	public UILabel cardhit;
	public UILabel carddodge;
	public UILabel cardFightPower;
	public UILabel cardDetail;
	public UILabel cardCrite;
	public UILabel cardCritOppose;
	public UILabel cardCriteBeishu;
	/// <summary>
	/// Set once in InitCardShowNode from the instantiated CardShow prefab, so SetCardShow depends
	/// on Awake having run first.
	/// </summary>
	CardShowView cardShowView;
	public UIButton skillBtn;
	public UIButton levelUpButton;
	public UIButton evolveButton;
	public UIButton changeCardButton;
	public UIButton equipButton; //装备当前卡牌
	public GameObject setHeadiCOBtn;
	public TweenColorEffect canEvolve; //进化按钮显示效果
	public UITable xianYuanTable;
	public UITable attrSkillTable;
	public UITable skillTable;
	/// <summary>
	/// Parent under which the level-up and evolve views are opened; nothing in this class assigns
	/// it, so the owner must set it.
	/// </summary>
	[HideInInspector]
	public GameObject triggerParent;

	/// <summary>
	/// The card last passed to Init; every click handler and the skill refresh work on this card.
	/// </summary>
	Card curCard;

	//监听函数
	public ChangeCardHandler changeCard;
	public ClickBtnHiddenParent HiddenParent;
	//监听刷新函数
	public VoidDelegate refreshParent;
	public DestoryCallBack destoryCallback;
	public UpdateClickIconView updateClickIconView;
	/// <summary>
	/// Row prefab loaded on first use by SetCardSkillInfo or SetCardXianYuan and then reused by
	/// both.
	/// </summary>
	UnityEngine.Object cardSkillPrefab;
	//存储卡牌仙缘属性是否生效
	private List<int> isXianYuanValide = new List<int>();
	
	#region IBaseView implementation

	void Awake ()
	{
		
		InitCardShowNode ();
		
		// Each onClick is assigned rather than added, so another assignment elsewhere replaces
		// these handlers.
		UIEventListener.Get(changeCardButton.gameObject).onClick = ShowCardSelect;
		UIEventListener.Get(levelUpButton.gameObject).onClick = LevelUpButtonClick;
		UIEventListener.Get(skillBtn.gameObject).onClick = SkillButtonClick;
		UIEventListener.Get(evolveButton.gameObject).onClick = evolveButtonClick;
		UIEventListener.Get(setHeadiCOBtn).onClick = SetHeadiCO;
		// The head-icon button only appears when SceneSwitch.curUI is 12.
		setHeadiCOBtn.SetActive(SceneSwitch.curUI == 12);
	}

	#region implemented abstract members of IBaseView

	void Start(){
		GuideController.GetInstance().curViewId = 49;
		GuideController.GetInstance().showGuide(MyApp.GetInstance().currGuideId, null);

		// In the Friends scene the level-up, evolve and change-card buttons are hidden.
		if(Application.loadedLevelName == "Friends"){
			HideAllButton();
		}
	}

	/// <summary>
	/// Sets the view info.
	/// 图鉴模块信息
	/// </summary>
	/// <param name="info">Info.</param>
	public override void SetViewInfo (object info,object callback)
	{
		// The callback must be an UpdateClickIconView, or this cast throws. Init uses NO_BUTTON
		// mode, which already hides the level-up, evolve, change-card and equip buttons, so
		// HideAllButton repeats those hides; skillBtn keeps whatever state it had.
		updateClickIconView = (UpdateClickIconView)callback;
		gameObject.SetActive (true);
		Init(info as Card);
		
		HideAllButton ();
		
	}
	
	#endregion

	#endregion

	void SkillButtonClick (GameObject gob)
	{
		// Opens the special-skill tips popup and passes UpdateSpecialSkill, so the chosen skill id
		// comes back to this view.
		GameObject tipsObj = Instantiate (ResManager.LoadRes ("Prefab/BattleArray/Skill/SpecialSkillTips")) as GameObject;
	
		GameUtils.PopupComponent (tipsObj, null,true,1000);

		IBaseView tipsView = tipsObj.GetComponent<IBaseView> ();
		Action<object> action = UpdateSpecialSkill;
		tipsView.SetViewInfo (curCard.specialSkill,curCard,action);

	}

	void UpdateSpecialSkill(object skillIds){
		// The tips popup must pass a boxed int; any other type makes this cast throw.
		int id = (int)skillIds;
		if(curCard != null){
			curCard.specialSkill = id;
		}
		// The old skill rows go before the rows are made again.
		GameUtils.ClearContainer (skillTable.gameObject);
		GameUtils.ClearContainer (attrSkillTable.gameObject);
		SetCardSkillInfo (curCard);//刷新技能界面
		// Rebuilding always switches to NO_CHANGE_CARD_BUTTON, which shows level-up and evolve and
		// re-evaluates skillBtn for the new skill.
		SetViewMode (CardDetailViewMode.NO_CHANGE_CARD_BUTTON);
		if (updateClickIconView != null) {
			updateClickIconView();//修改选中技能图标
		}
	}


	void LevelUpButtonClick (GameObject gb)
	{
		// Order: this popup is removed and the parent is told to hide before the level-up view
		// opens under triggerParent, with refreshParent handed on to that view.
		GameUtils.removePopupComponent (gameObject);
		if (HiddenParent != null) {
			HiddenParent (false);
		}
		Show (triggerParent, "Prefab/Card/UICardLevelUp", curCard, refreshParent);

		GuideController.GetInstance().nextGuide("GuideLevelUpButton");
	}



	void ShowCardSelect (GameObject gb)
	{
		GameUtils.removePopupComponent (gameObject);
		if (HiddenParent != null) {
			HiddenParent (false);
		}
		// With no listener set, the click only closes the popup and hides the parent.
		if (changeCard != null) {
			changeCard ();
		}
	}

	void evolveButtonClick (GameObject gb)
	{
		// The guide advances before the open-function check, so it moves on even when the feature
		// is locked and the popup stays open.
		GuideController.GetInstance().nextGuide(gb.name);
		// If function 1 is not open yet, the check is given the level message and the click ends
		// here without closing anything.
		if( !GameUtils.checkOpenFunction (1, true, "该功能{0}级开放！")){
			return;
			}
		GameUtils.removePopupComponent (gameObject);
		if (HiddenParent != null) {
			HiddenParent (false);
		}
		Show (triggerParent, "Prefab/Card/UICardEvolve", curCard, refreshParent);
	}



	/// <summary>
	/// Hides whichever of the three action buttons exist; skillBtn, equipButton and setHeadiCOBtn
	/// are left as they are.
	/// </summary>
	public void HideAllButton ()
	{
		if (levelUpButton != null) {
			levelUpButton.gameObject.SetActive (false);
		}
		
		if (evolveButton != null) {
			evolveButton.gameObject.SetActive (false);
			
		}
		if (changeCardButton != null) {
			changeCardButton.gameObject.SetActive (false);
		}
	}

	
	
	void OnDestroy ()
	{
		// Notifies the owner that the popup is gone, whichever path destroyed it.
		if (destoryCallback != null) {
			destoryCallback ();
		}
	}

	void InitCardShowNode ()
	{
		// The CardShow instance is parented under CardShowNode with zero local position, identity
		// rotation and unit scale, so it sits exactly on the node whatever the prefab's own
		// transform.
		GameObject tempObject = (GameObject)Instantiate (ResManager.LoadRes ("Prefab/Card/CardShow"));
		cardShowView = tempObject.GetComponent<CardShowView> ();
		tempObject.transform.parent = CardShowNode.transform;
		tempObject.transform.localPosition = Vector3.zero;
		tempObject.transform.localRotation = Quaternion.identity;
		tempObject.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Init the specified card.
	/// </summary>
	/// <param name="card">Card.</param>
	public void Init (Card card)
	{
		// Plain Init shows no action buttons.
		Init (card, CardDetailViewMode.NO_BUTTON);
	}

	public void Init (Card card, CardDetailViewMode mode)
	{
		curCard = card;
		// A null card logs an error and leaves every label, row and button from the previous card
		// as they were, while curCard becomes null.
		if (card != null) {
			#region 显示模型

			SetCardShow (card);

			#endregion

			#region 卡牌的基本信息

			SetCardBasicInfo (card);

			#endregion

			#region 基本属性延伸技能

			SetCardSkillInfo (card);

			#endregion

			#region 仙缘翻缘信息

			SetCardXianYuan (card);

			#endregion	
			//设置界面模式
			SetViewMode (mode);
		} else {
			GLogger.LogError ("Card information for CardDetail is Null!");
		}
	}


	void SetViewMode (CardDetailViewMode mode)
	{

		//隐藏一切显示
		levelUpButton.gameObject.SetActive (false);
		evolveButton.gameObject.SetActive (false);
		changeCardButton.gameObject.SetActive (false);
		equipButton.gameObject.SetActive (false);
		// Every mode starts with the four buttons hidden, so each case only turns on what it
		// needs. NO_BUTTON repeats those hides, and only NO_CHANGE_CARD_BUTTON changes skillBtn.
		switch (mode) {
		case CardDetailViewMode.ALL_BUTTON:
			levelUpButton.gameObject.SetActive (true);
			evolveButton.gameObject.SetActive (true);
			changeCardButton.gameObject.SetActive (true);
			break;
		case CardDetailViewMode.NO_BUTTON:
			levelUpButton.gameObject.SetActive (false);
			evolveButton.gameObject.SetActive (false);
			changeCardButton.gameObject.SetActive (false);
			break;
		case CardDetailViewMode.NO_CHANGE_CARD_BUTTON:
			//有绝技时显示，否则隐藏
			if (curCard.specialSkill <= 0) {
				skillBtn.gameObject.SetActive (false);
			} else {
				//出站时不显示绝技按钮
				int posId = BattleArrayDataManager.GetInstance().GetCardPosInBattleArray(curCard.cardId);
				// A position of -1 means the card is not in the battle array, and only then is the
				// skill button shown. For example, specialSkill 5 at position -1 shows it, while
				// specialSkill 5 at position 3 hides it.
				if(posId != -1){
					skillBtn.gameObject.SetActive (false);
				}else{
					skillBtn.gameObject.SetActive (curCard.specialSkill > 0);
				}

			}
			levelUpButton.gameObject.SetActive (true);
			evolveButton.gameObject.SetActive (true);
			break;
		case CardDetailViewMode.EQUIP_BUTTON:
			equipButton.gameObject.SetActive(true);//显示装备当前按钮
			break;
		default:
			break;
		}
	}

	void SetCardShow (Card card)
	{
		cardShowView.SetCard (card);
	}


	void SetCardBasicInfo (Card card)
	{
		cardName.text = card.name;
		cardName.color = ResManager.GetQualityColor (card.quality);
		// Concatenating with string.Empty turns the int level into text.
		cardLevel.text = card.level + string.Empty;
		cardProfession.text = GameUtils.GetVocation (card.vocation);
		SetCardBaseInfo (card);
		// card.source is the fallback. It is kept only when base data is found and its source is
		// non-null and contains no comma.
		cardObtain.text = card.source;
		// When no base data is found for the symbol, cardDetail keeps the previous card's text.
		CardBaseData cardBase = SQLiteDataManager.GetInstance ().GetCardBySymbol (card.symbol);


		if(cardBase != null){
		   string desc = cardBase.description;
			if(desc != null){
			cardDetail.text = desc;
			}else{
				cardDetail.text = string.Empty;
			}

			string source = cardBase.source;
			if(source != null){
				if(source.Contains(",")){
					// Each comma becomes a line break, so a source "A,B" shows on two lines.
					source = source.Replace(",","\r\n");
					GLogger.Log("source==="+source);
					cardObtain.text = source;
				}
			}else{
				cardObtain.text = string.Empty;
			}
		}

		// The evolve button effect is started only when the card can evolve; nothing here stops
		// it.
		if (GameUtils.CheckEvolveEnablement (card)) { //进化按钮效果
			canEvolve.ShowEffect();
		}
	}


	void SetCardBaseInfo (Card cardOriginal)
	{
		Card cardAll = null;
		// A card id of 0 or below gets only XianYuan bonuses, while a positive id gets base plus
		// XianYuan attributes; both calls read isXianYuanValide.
		if (cardOriginal.cardId <= 0) {
			cardAll = cardOriginal.GetXianYuanAppendCard(isXianYuanValide);//获取仙缘属性
			} else {
			cardAll = cardOriginal.GetAllAttrAppendCard(isXianYuanValide);   //获取基本属性加仙缘属性
		}
		// Fight power comes from the original card, not from cardAll.
		cardFightPower.text = cardOriginal.GetFightPowerAttrAppend ().ToString ();
		cardHp.text = cardAll.blood.ToString ();
		cardAttack.text = cardAll.atk.ToString ();
		cardPhyDef.text = Convert.ToString (cardAll.phyDef);
		cardMagicDef.text = Convert.ToString (cardAll.magicDef);
		cardCrite.text = cardAll.critRate.ToString ();
		cardCriteBeishu.text = cardAll.critMultiple.ToString ();
		cardCritOppose.text = cardAll.opposeCrit.ToString ();
		CardBaseData cardBase = SQLiteDataManager.GetInstance ().GetCardBySymbol (cardOriginal.symbol);
		// Hit and dodge are shown as the base rate times 1000 plus the card's amount above that
		// base. With baseHitRate 0.9 and hitRate 10.9, tempHit is 10 and the label shows about
		// 910.
		double tempHit = cardAll.hitRate - cardBase.baseHitRate ;
		cardhit.text = (cardBase.baseHitRate*1000f + tempHit).ToString();
		tempHit = cardAll.dodgeRate - cardBase.baseDodgeRate;
		carddodge.text = (cardBase.baseDodgeRate*1000f+ tempHit).ToString();
	}

	void SetHeadiCO(GameObject gb){
		// Only cards already in the player's card history can become the head icon; any other card
		// gets the activate tip and no request is sent.
		if(PlayerDataManager.GetInstance().GetCardHistory().Contains(curCard.symbol)){
			NetManager.PlayerDataReq.GetInstance().ChangeHeadiCO(PlayerDataManager.GetInstance().GetPlayerInfo().playerId,curCard.symbol,delegate(EventBase eb) {
				object obj = eb.eventValue;
				if (obj != null) {
					CommonResult<int> result = (CommonResult<int>)obj;
					// On code 200 with data 1, the new head image is stored locally and the popup
					// closes. data 2 is only checked when the code is not 200.
					if ("200".Equals (result.code)) {
						if(result.data == 1){
							PlayerDataManager.GetInstance().GetPlayerInfo().headImg = curCard.symbol;
							GameUtils.showTipsMsg("设置头像成功", 2f);
							GameUtils.removePopupComponent(this.gameObject);
						}
					}else if(result.data == 2)
					{
						GameUtils.showTipsMsg("请先激活此图鉴!", 2f);
					}
				}
			});
	
		}
		else{
			GameUtils.showTipsMsg("请先激活此图鉴!", 2f);
		}
	}

	/// <summary>
	/// 设置技能属性
	/// </summary>
	/// <param name="card">Card.</param>
	void SetCardSkillInfo (Card card)
	{
		// Loaded once here and shared with SetCardXianYuan.
		if (null == cardSkillPrefab) {
			cardSkillPrefab = ResManager.LoadRes ("Prefab/Card/SkillDisplyaDescItem");
		}
		
		int[] skillTypeArray = new int[]{0, 1, 2, 3};
		// Each entry is read as type, id and a third value passed to the row; types 0 to 3 are
		// requested.
		List<List<int>> list = GameUtils.PrepareSkillsInfo(card,skillTypeArray);
		for (int i = 0; i < list.Count; i++) {
			// A type 2 entry whose id is 0 or less produces no row.
			if (list [i] [0] == 2 && list[i][1]<=0) {
				continue;
			}
			GameObject tempObj = Instantiate(cardSkillPrefab) as GameObject;
			IBaseView skill = tempObj.GetComponent<IBaseView>();
			skill.SetViewInfo (list [i] [0], list [i] [1],list[i][2]);
			// Types below 3 go to skillTable and type 3 goes to attrSkillTable. Rows are only
			// appended, so a refresh clears both tables first, as UpdateSpecialSkill does.
			if(list[i][0]<3){
				NGUITools.AddToChild(skillTable.gameObject,tempObj);
			}else{
				NGUITools.AddToChild(attrSkillTable.gameObject,tempObj);
			}
		}
		
		// Reposition lays out the rows just added.
		skillTable.Reposition ();
		attrSkillTable.Reposition ();
	}

	/// <summary>
	/// 设置仙缘技能
	/// </summary>
	/// <param name="card">Card.</param>
	void SetCardXianYuan (Card card)
	{
		// Cards with no XianYuan data get no rows and keep the validity list unchanged.
		XianYuanData xianyuan = SQLiteDataManager.GetInstance ().GetXianYuanByCardMark (card.mark);
		if (xianyuan == null) {
			return;
		}
		if (null == cardSkillPrefab) {
			cardSkillPrefab = ResManager.LoadRes ("Prefab/Card/SkillDisplyaDescItem");
		}
		// The list is rebuilt as all zeros only when it is missing or shorter than attrId. A
		// longer list from an earlier card is kept as it is.
		if (isXianYuanValide == null || isXianYuanValide.Count < xianyuan.attrId.Count) {
			isXianYuanValide = new List<int>();//初始化数据
			for(int i = 0;i<xianyuan.attrId.Count;i++){
				isXianYuanValide.Add(0);
			}
		}

		// Rows are made per quality entry, indexing attrId and isXianYuanValide with the same i,
		// so quality must have no more entries than attrId. Each row is shown as type 3.
		for (int i = 0; i < xianyuan.quality.Count; i++) {
			GameObject tempObj = Instantiate(cardSkillPrefab) as GameObject;
			IBaseView skill = tempObj.GetComponent<IBaseView>();
			skill.SetViewInfo (3, xianyuan.attrId [i],isXianYuanValide[i]);
			NGUITools.AddToChild(xianYuanTable.gameObject,tempObj);
		}
		xianYuanTable.Reposition ();
	}

}
