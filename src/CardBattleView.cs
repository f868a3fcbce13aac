/*
 * Displays one battle card: its image, quality border, profession icon, an HP bar scaled by
 * iTween, energy shown as lit points, and buff effects and icons. Awake looks up children under
 * CardContainer, so those must exist before any update. Buffs are resolved by symbol through
 * SQLiteDataManager. Each buff can add an icon under buffs, tracked by name in buffList, and an
 * effect prefab under buffContainer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardBattleView : MonoBehaviour
{
	public delegate void CardDeathDel();
	public CardDeathDel cardDeathDel;
	private Transform hpBar;
	private Transform hpBG;
	private Transform cardContainer;
	public Transform mpBar;
	public Transform mpBarLightBg;
	public Transform buffContainer;
	public Transform buffs;
	public SpriteRenderer title;
	public Transform[] points;
	public List<string> buffList;
	/// <summary>
	/// This is the fraction of HP left, set by InitCardInfo. Start uses it only for certain
	/// activities.
	/// </summary>
	public float startBlood = 1;
	// Use this for initialization
	void Awake ()
	{
		this.cardContainer = this.transform.FindChild("CardContainer");
		this.hpBar = cardContainer.FindChild("hp_bar");
		this.hpBG = cardContainer.FindChild("hp_bg");
	}

	void Start() {
		// Activities -3 and 8 start the bar at startBlood. All others start it full, whatever
		// InitCardInfo computed.
		if (DupDataManager.GetInstance().activityId == -3 || DupDataManager.GetInstance().activityId == 8) {
			UpdateHP(startBlood);
		} else {
			UpdateHP (1);
		}
	}

	public void InitCardInfo(Card card) {
		// For example, 300 of 1200 gives 0.25. A blood of 0 yields NaN or infinity, which
		// updateBar turns into an empty bar.
		startBlood = (float)card.surplusBlood / (float)card.blood;
		this.UpdateCardImg(card.ResourceId);
		this.UpdateCardQuality(card.quality);
		this.UpdateCardProfession(card.vocation);
		// Energy is divided by 100, so 100 counts as full.
		this.UpdateMP (card.energyInit / 100f);
	}

	public void UpdateCardImg(int mark) {
		Transform cardImgTransform = this.cardContainer.FindChild("card_img");
		SpriteRenderer cardImgSR = cardImgTransform.GetComponent<SpriteRenderer>();
		Sprite spriteTemp = BundleManager.GetInstance().LoadAsset(1, mark, true) as Sprite;
		GLogger.Log("spriteTemp=" + spriteTemp);
		cardImgSR.sprite = spriteTemp;
	}

	public void UpdateCardProfession(int profession) {
		Transform cardProfessionTransform = this.cardContainer.FindChild ("card_profession");
		SpriteRenderer cardProfessionSR = cardProfessionTransform.GetComponent<SpriteRenderer>();
		cardProfessionSR.sprite = ResManager.LoadSpriteRes (TagConst.ResTypeTag.CARD_PROFESSION, profession);
	}

	public void UpdateCardQuality(int quality) {
		quality = GameUtils.getQuality (quality);
		Transform cardBordTransform = this.cardContainer.FindChild ("card_border");
		SpriteRenderer cardBordSR = cardBordTransform.GetComponent<SpriteRenderer>();
		cardBordSR.sprite = ResManager.LoadSpriteRes (TagConst.ResTypeTag.CARD_FIGHT_BOARD, quality);
	}

	public void HideHPBar() {
		this.hpBar.gameObject.SetActive(false);
		this.hpBG.gameObject.SetActive(false);
	}

	public void UpdateHP(float hp) {
		this.updateBar(this.hpBar, hp);
	}

	public void UpdateMP(float mp) {
		for (int i = 0; i < points.Length; i++) {
			// Point i lights when mp is at least (i+1)/4. So mp 0.6 lights points 0 and 1 but not
			// point 2, which needs 0.75.
			if(mp >= (i+ 1) / 4f) {
				points[i].gameObject.SetActive(true);
			}else {
				points[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// NaN or values above 1 become 0, while negatives pass through. Only the x scale is tweened,
	/// over 0.4 seconds.
	/// </summary>
	private void updateBar(Transform bar, float value)
	{
		
		Vector3 scale =  bar.localScale;
		if (float.IsNaN(value) || value > 1)
		{
			value = 0;
		}
		Hashtable ht = new Hashtable();
		ht.Add("x", value);
		ht.Add("time", 0.4f);
		iTween.ScaleTo(bar.gameObject, ht);
	}

	/// <summary>
	/// A missing config logs and returns. The icon is added before the effect, and a mark of 0 or
	/// less means icon only. Symbols 9 to 11 sit at z +0.18 instead of -0.18. Mark 12 is turned
	/// about -90 degrees around x.
	/// </summary>
	public void addBuff(int symbol)
	{
		Buff buffBySymbol = SQLiteDataManager.GetInstance().GetBuffBySymbol(symbol);
		if (buffBySymbol == null)
		{
			GLogger.LogError("cant not find buff config " + symbol);
			return;
		}
		this.addBuffIcon(buffBySymbol.buffIcon);

		if(buffBySymbol.mark <= 0) {
			return;
		}
		GameObject buffPrefab = ResManager.LoadRes("Prefab/Battle/Buff/AE_B_" + buffBySymbol.mark) as GameObject;
		if (buffPrefab == null)
		{
			GLogger.LogError("cant not find buff resource, buff symbol is : " + symbol + "   mark is:" + buffBySymbol.mark);
			return;
		}
		GameObject gb;
		gb = NGUITools.AddChild(this.buffContainer.gameObject, buffPrefab);
		float z = -0.18f;
		if(symbol >= 9 && symbol <= 11) {
			z = 0.18f;
		}
		gb.transform.localPosition = new Vector3(0, 0, z);
		if (buffBySymbol.mark == 12)
		{
			gb.transform.localRotation = new Quaternion(-0.7f, 0, 0, 0.7f);
		}
	}


	/// <summary>
	/// Icons are capped at four children, and names already in buffList are skipped. The name
	/// "b_"+iconid is what removeBuffIcon matches later.
	/// </summary>
	private void addBuffIcon(int iconid){
		if(iconid <= 0) {
			return;
		}
		if( this.buffs.gameObject.transform.childCount >=4){
			return;
		}
		string goName = "b_"+iconid;
		if(!this.buffList.Contains(goName)){
			GameObject prefab = ResManager.LoadRes("Prefab/Battle/BuffIcon/BuffIcon") as GameObject;
			GameObject go = NGUITools.AddChild(this.buffs.gameObject,prefab);
			SpriteRenderer buffIcon = go.GetComponent<SpriteRenderer>();
			Sprite sp = ResManager.LoadSprite("Art/Battle/b_"+iconid);
			
			go.transform.localScale = new Vector3(0.54f,0.54f,0);
			this.buffList.Add(goName);
			buffIcon.sprite= sp;
			go.name = goName;
			this.Reposition();
		}
	}

	private void removeBuffIcon(int iconid){
		if(iconid <= 0) {
			return;
		}
		string goName  = "b_"+iconid;

		int buffCount = this.buffs.childCount;
		// The loop runs backwards while removing children. Detaching each child before Destroy,
		// which takes effect later, keeps it out of Reposition's childCount.
		for(int i = buffCount-1; i >=0 ;i-- ){
			Transform child = this.buffs.GetChild(i);
			if(child.gameObject.name == goName && this.buffList.Contains(child.gameObject.name)){
				child.transform.parent = null;
				this.buffList.Remove(child.gameObject.name);
				GameObject.Destroy(child.gameObject);
			}
		}
		this.Reposition();
	}

	/// <summary>
	/// Stacks the icons downward, 0.23 apart, in child order.
	/// </summary>
	private void Reposition(){
		int count = this.buffs.childCount;
		for(int i = 0 ; i < count ;i++){
			Transform child = this.buffs.GetChild(i);
			child.localPosition = new Vector3(0f, -0.23f*i ,0);
		}
	}

	public void removeBuff(int symbol)
	{
		Buff buff_config = SQLiteDataManager.GetInstance().GetBuffBySymbol(symbol);
		if(buff_config == null)
		{
			return;
		}
		removeBuffIcon(buff_config.buffIcon);
		int mark = buff_config.mark;
		if(mark <= 0) {
			return;
		}
		// This removes every child whose name is that of an instantiated AE_B_ prefab for this
		// mark.
		string goName = "AE_B_" + mark + "(Clone)";
		int childCount = this.buffContainer.childCount;
		for (int i = childCount - 1; i >= 0; i--)
		{
			Transform child = this.buffContainer.GetChild(i);
			if (child.gameObject.name == goName)
			{
				child.transform.parent = null;
				GameObject.Destroy(child.gameObject);
			}
		}
	}

	public void RemoveAllBuff() {
		GameUtils.ClearContainer(buffs.gameObject);
		GameUtils.ClearContainer(buffContainer.gameObject);
		// Clearing buffList stops stale names from blocking later addBuffIcon calls.
		this.buffList.Clear ();
	}

	public void CardDeath() {
		// cardDeathDel is called without a null check, so it must be assigned before CardDeath
		// runs.
		cardDeathDel();
	}
}
