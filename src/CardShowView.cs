/*
 * Shows a large card with its name, level, full-size picture, job icon and quality board. Awake
 * takes the widget references from a GetCommponent helper when one is present, so SetCard and
 * InitCardInfo must run after it. Both fill every part from the card, or hide the object for a
 * null card, and GetCard returns the last card given.
 */
using UnityEngine;

public class CardShowView : MonoBehaviour {
	public UILabel roleName;
	public UITexture roleImg;
	public UITexture cardBoard;
	public UILabel cardLevel;
	public UISprite roleProfession;
	Card currentCard;
	PlayerDataManager playerDataManager;
	public int cardSlotIndex;//-1阵上，-2替补，>0背包中
	bool isFullBody = true;//是否为全身像
	// Use this for initialization
	void Awake () {
		InitProp ();
		playerDataManager=PlayerDataManager.GetInstance();
	}
	
	void InitProp(){
		// Indexes 0 to 4 replace the inspector references, but only when the helper exists.
		GetCommponent gc=base.gameObject.GetComponent<GetCommponent>();
		if(gc!=null){
			roleName=gc.GetDefaultGB<UILabel>(0);
			roleImg=gc.GetDefaultGB<UITexture>(1);
			cardBoard=gc.GetDefaultGB<UITexture>(2);
			cardLevel=gc.GetDefaultGB<UILabel>(3);
			roleProfession=gc.GetDefaultGB<UISprite>(4);
		}
	}

	public void SetCard(Card card){
		SetCard (card, true);
	}

	public void SetCard(Card card, bool isFullScreen){
		isFullBody = isFullScreen;
		currentCard=card;

		if (card != null) {

			if(!this.gameObject.activeSelf){
				this.gameObject.SetActive(true);
			}
			SetCardName(currentCard.name);
			SetCardLevel(currentCard.level);
			
			GLogger.LogWarning(currentCard.symbol);
			SetCardImage(currentCard.ResourceId);
			SetCardProfession (currentCard.vocation);
			SetCardQuality(currentCard.quality);

		}else{
			this.gameObject.SetActive(false);
		}
	}

	private void SetCardName(string name){

		if (roleName != null) {

			roleName.text = name;
		}
	}

	private void SetCardLevel(int level){

		if (cardLevel != null) {

			cardLevel.text = level.ToString();
		}
	}

	private void SetCardImage(int mark){
		GLogger.Log ("--------------"+mark);
		// The picture is loaded from the bundle as a full-screen card texture, keyed by the card's
		// resource id.
		roleImg.mainTexture = BundleManager.GetInstance().LoadAsset((DownLoadResType.CARD_FULLSCREEN_TYPE), mark, false) as Texture;
	}

	void SetCardProfession (int profession)
	{
		string iconName = "UI_Job_" + profession;
		roleProfession.spriteName = iconName;

	}

	void SetCardQuality(int quality){

		quality = GameUtils.getQuality (quality);
		// Both branches load the same CARD_BIG_BOARD texture for the normalised quality, so
		// isFullBody does not change which texture is used.
		if (isFullBody) {
			cardBoard.mainTexture = (Texture) ResManager.LoadRes (TagConst.ResTypeTag.CARD_BIG_BOARD, quality);
		}else{
			cardBoard.mainTexture = (Texture) ResManager.LoadRes (TagConst.ResTypeTag.CARD_BIG_BOARD, quality);
		}

	}

	public void InitCardInfo (Card card)
	{
		InitCardInfo (card, true);
	}
	
	public void InitCardInfo (Card card, bool fullBody)
	{
		// Does the same work as SetCard, except that it does not log the symbol.
		isFullBody = fullBody;
		currentCard = card;
		if (card != null) {
			if(!this.gameObject.activeSelf){
				this.gameObject.SetActive(true);
			}
			SetCardName(currentCard.name);
			SetCardLevel(currentCard.level);
			SetCardImage(currentCard.ResourceId);
			SetCardProfession (currentCard.vocation);
			SetCardQuality(currentCard.quality);
		}else{
			this.gameObject.SetActive(false);
		}
	}
	
	public Card GetCard(){
		return currentCard;
	}
}
