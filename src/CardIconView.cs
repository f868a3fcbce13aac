/*
 * Displays a small card icon built from the parts of a PackageIcon on the same object: board,
 * border, job icon, level, count, name and battle tag. SetCard is the entry point; it refreshes
 * the cached parts, fills each one from the card, and hides the whole object when the card is
 * null. Other methods toggle parts, grey the icon, play a scale-in tween through iTween messages,
 * and build a CardPile from the shown card and its pile count. The battle tag is set before the
 * special-skill icon, because updateSkillIcon only changes that icon while the tag is hidden.
 */
using UnityEngine;

public class CardIconView : MonoBehaviour {
	
	public delegate void ShowLightEndDel();
	
	private Transform tf;
    UISprite border;
    UISprite battleTag;
    UISprite professionBoard;
    UISprite professionIcon;
    UILabel levelLabel;
    UILabel countLabel;
    UISprite cardImg;
    GameObject lightImg;
    UILabel cardName;
	
	UITexture lightUITexture;
	
	Card cardInfo;
	/// <summary>
	/// Number of cards in the pile. Awake resets it to 1, and only a non-zero num passed to SetCard
	/// changes it.
	/// </summary>
	int pileCount = 1;
	ShowLightEndDel showLightEndDel;
	PackageIcon pi;
	
    #region IBaseView implementation


	void Awake ()
	{

		tf = this.transform;
		// Every part comes from the PackageIcon, so the object must carry one.
		pi = GetComponent<PackageIcon> ();
		border = pi.border;
		battleTag = pi.battleTag;
		professionBoard = pi.professionBoard;
        professionIcon = pi.professionIcon;
        levelLabel = pi.level;
        countLabel = pi.countLabel;

		cardImg = pi.cardImg;
		lightImg = pi.lightImg;
		cardName = pi.cardName;

		//alpha tween
		lightUITexture = pi.lightUITexture;
		pileCount = 1;
	}


	public GameObject ani;

    //显示经文特效
	public void ShowSutraAnimation() {

		GetComponent<PackageIcon>().ShowSutraAnimation(cardInfo.quality);

	}

	public void SetCard (Card card)
	{
		SetCard (card, false, false, -1,0);
	} 


    /// <summary>
    /// Sets the card.
    /// </summary>
    /// <param name="card">Card.</param>
    /// <param name="levelShow">If set to <c>true</c> level show.</param>
    /// <param name="battleTagShow">If set to <c>true</c> battle tag show.</param>
    /// <param name="vocation">-1:as CARD_ B OARD,!= -1: as CARD_A OARD .</param>
    /// <param name="num">0:not pile card,!= 0:card pile.number of pile.</param>
	public void SetCard (Card card, bool levelShow, bool battleTagShow,int vocation = -1,int num = 0)
	{
		cardInfo = card;

        if (card != null)
        {
			// Awake is called again here so the parts are cached even if SetCard runs before Unity
			// has woken the object; this also resets pileCount to 1.
			Awake();

            if (!this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(true);
            }
            SetCardIcon(card.ResourceId);
            SetCardQuality(card.quality);
            //如果特别指定传进的vocation,那么用指定的，否则直接用card中的;在包裹中传入count为0
            vocation = vocation == -1 ? card.vocation : vocation;
            SetCardProfession(vocation);
            SetCardLevel(card.level);
			// Whether the count label shows depends on the card's own vocation, not on the
			// vocation passed in.
			UpdateCount(num);
			if(num != 0){
				pileCount = num;
			}
            ShowLevel(levelShow);
            ShowBattleTag(battleTagShow);
			
			SetCardName(card.name);
			HiddenName(true);
			//隐藏掉绝技图标
			pi.jueSkillIcon.gameObject.SetActive(false);
			updateSkillIcon();
        }
        else
        {
            this.gameObject.SetActive(false);
        }
	}

	public void updateSkillIcon(){
		// While the battle tag shows, the skill icon keeps its state. SetCard has just hidden it,
		// so a card shown with its battle tag never shows the icon.
		if (!battleTag.gameObject.activeSelf) {
		//假如不在出站中，总是可以更新状态
			pi.jueSkillIcon.gameObject.SetActive(cardInfo.specialSkill > 0);
		}
	}

	void SetCardName(string name){
		cardName.text = name;
	}

	public void HiddenName(bool value){
		cardName.gameObject.SetActive(value);
	}

	
	/// <summary>
	/// Builds a temporary Card with id -1 from a mark and a quality; the profession given here
	/// overrides the card's vocation for the job icon.
	/// </summary>
	public void SetCard(int mark, int quality, int profession){

		Card card = new Card();
		card.cardId = -1;
		card.ResourceId = mark;
        card.quality = quality;
		SetCard(card, false, false,profession);

	}


    /// <summary>
    /// Sets the card icon.
    /// </summary>
    /// <param name="mark">Mark.</param>
    public void SetCardIcon(int mark)
    {
        cardImg.atlas = GameUtils.LoadCardIconAtlas(mark);
        // The sprite name follows the mark; for example, mark 1024 uses CD_S_1024 from the atlas
        // loaded for that mark.
        cardImg.spriteName = "CD_S_" + mark;
    }

	public void UpdateCount(int count){

		// Only vocation 5 cards show a count, and only when it is above 0.
		if (cardInfo.vocation != 5) {

			countLabel.gameObject.SetActive(false);
		}else{

			if(count>0){

				countLabel.gameObject.SetActive(true);
				countLabel.text = count.ToString();

			}else{
				countLabel.gameObject.SetActive(false);
			}
			
		}
	}
    /// <summary>
    /// Sets the card quality.
    /// </summary>
    /// <param name="quality">Quality.</param>
	void SetCardQuality (int quality)
	{
		// The raw quality is normalised first; a normalised 3 then picks board UI_C_3 and border
		// UI_S_3.
		quality = GameUtils.getQuality(quality);
		string boardName = "UI_C_" + quality;	//卡片背景
		string borderName = "UI_S_" + quality;//边框类型
		border.spriteName = borderName;
		professionBoard.spriteName = boardName;
	}


    /// <summary>
    /// Sets the card profession.
    /// </summary>
    /// <param name="profession">Profession.</param>
	void SetCardProfession (int profession)
	{
		string iconName = "UI_Job_" + profession;
        professionIcon.spriteName = iconName;
	}


    /// <summary>
    /// Sets the card level.
    /// </summary>
    /// <param name="level">Level.</param>
	void SetCardLevel (int level)
	{
		if (level >= 0) {
			levelLabel.text = "LV." + level;
		} else {
			levelLabel.text = string.Empty;
		}
	}

    /// <summary>
    /// Sets the battle tag.
    /// </summary>
    /// <param name="cardId">Card identifier.</param>
	void SetBattleTag (int cardId)
	{
		
		// Any isInBattleArray above 0 shows the tag. Values 1 and 2 pick different sprites, and
		// any other positive value keeps the previous sprite.
		battleTag.gameObject.SetActive (cardInfo.isInBattleArray > 0);
		if (cardInfo.isInBattleArray == 1) {
			battleTag.spriteName = "UI_Beibao19_D";
		} else if (cardInfo.isInBattleArray == 2) {
			battleTag.spriteName = "UI_Beibao30_D";
		}
	}
	
    
	/// <summary>
	/// 只有出站时才可能显示预览信息
	/// </summary>
	/// <param name="state">If set to <c>true</c> state.</param>
	public void ShowBattleTag(bool state){

		if (state) {
			SetBattleTag(cardInfo.cardId);
		}else{
			battleTag.gameObject.SetActive (false);
		}
	}


	public Card GetCardInfo ()
	{
		return cardInfo;
	}

    /// <summary>
    /// Sets the icon to dark.
    /// </summary>
	public void SetCardIconDark ()
	{

		if (pi.grayGb != null) {
			pi.GrayBg(true);
		}
	}

    /// <summary>
    /// Sets the icon to light.
    /// </summary>
	public void SetCardIconLight ()
	{

		if (pi.grayGb != null) {
			pi.GrayBg(false);
		}
	}

	public	void ShowCardprofessionLabel (bool state)
	{
		professionBoard.gameObject.SetActive (state);
	}

	public void ShowLevel(bool state){
		levelLabel.gameObject.SetActive (state);
	}
	
	public void ShowName(bool state){
		cardName.gameObject.SetActive (state);
	}

	public void ShowLight(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType, ShowLightEndDel showLightEndDel){

	}

	void UpdateAlpha(float newValue){
		lightUITexture.alpha = newValue;
	}

	void CompleteAlphaTween(){

		lightImg.SetActive (false);
		if (showLightEndDel != null) {
			showLightEndDel();
		}
	}

	public void ShowInitAnim(){

		// Pops the icon from 70% to full size over half a second, with the slight overshoot of
		// easeOutBack.
		ShowScaleTween (0.7f, 1.0f, 0.5f, iTween.EaseType.easeOutBack, iTween.LoopType.none);
	}

	/// <summary>
	/// iTween calls UpdateScale and CompleteScaleTween by name on this object.
	/// </summary>
	public void ShowScaleTween(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType){

		//tween a single value
		iTween.ValueTo(this.gameObject, iTween.Hash("from", fromValue,
		                                            "to", toValue,
		                                            "time", time,
		                                            "easetype", easeType,
		                                            "looptype", loopType,
		                                            
		                                            "onupdatetarget", this.gameObject,
		                                            "onupdate", "UpdateScale",
		                                            
		                                            "oncompletetarget", this.gameObject,
		                                            "oncomplete", "CompleteScaleTween"));
	}
	
	
	void UpdateScale(float newValue){
		
		// Z stays 1, so only width and height scale.
		tf.localScale = new Vector3 (newValue, newValue, 1f);
	}

	void CompleteScaleTween(){

		//有回调的效果在showLight里面也是通过scale实现的强光效果
		if (showLightEndDel != null) {
			showLightEndDel();
			lightImg.SetActive (false);
		}

		// Scale always snaps back to 1 at the end, whatever end value the tween used.
		tf.localScale = new Vector3 (1f, 1f, 1f);
	}

	public CardPile GetCardPileInfo ()
	{
		// The pile describes the card shown here, with the count from pileCount, which is 1 unless
		// SetCard got a non-zero num.
		CardPile pile = new CardPile ();
		pile.cardId = cardInfo.cardId;
		pile.symbol = cardInfo.symbol;
		pile.total = pileCount;

		return pile;
	}

	public void SetNameStyle(Color color, UILabel.Effect effect)
	{
		cardName.color = color;
		cardName.effectStyle = effect;
	}

	/// <summary>
	/// Shows the evolve effect.
	/// 图鉴中进化时的动态效果
	/// </summary>
	public void ShowEvolveEffect(){
		// Requires a TweenColorEffect on the name label.
		TweenColorEffect evolveEffect = cardName.GetComponent<TweenColorEffect>();
		evolveEffect.ShowEffect ();
	}
	#endregion
}
