/*
 * Shows one row in a VIP list. setData writes the description and "VIP" level label. Level 0 hides
 * the grid's parent. Higher levels fill the grid with one GiftIcon per item in that level's gift
 * box, showing counts and the list and current prices. GetAwardsList goes from VIP rule to market
 * goods to prop to gift contents, and InitClickEvent attaches detail views.
 */
using UnityEngine;
using System.Collections.Generic;

public class VIPServiceItemComponent : MonoBehaviour
{
    public UILabel vipDesc;
    public UILabel vipLevel;
	public GameObject grid;
	public UILabel title;
	public UILabel oldPrice;
	public UILabel curPrice;

	public void setData(VIPRule data)
	{
		this.setItemInfo (data.description, data.level);
	}

	private void setItemInfo(string desc, int level)
	{
		vipDesc.text = desc;
		vipLevel.text = string.Format("VIP{0}", level);
		if (level > 0) {
			SetGift (level);
		}
		else {
			grid.transform.parent.gameObject.SetActive (false);
		}
	}

    public float getMaxHeight()
    {
		UISprite box = this.gameObject.GetComponent<UISprite> ();
		// Row height is the sprite's local height plus 6.
		return box.localSize.y + 6;
    }

	private void SetGift(int lv){
		List<GiftDetailInfoData> showList = GetAwardsList (lv);
		GameObject prefab = (GameObject)ResManager.LoadRes ("Prefab/Market/GiftIcon");
		for (int i = 0; i < showList.Count; i++) {
			// Each icon is instantiated, filled with its count shown, parented under the grid,
			// then given a click view; the grid is repositioned once after the loop.
			GameObject showObj = Instantiate (prefab) as GameObject; 
			showObj.GetComponent<GiftIconComponent> ().setIconInfo (showList [i],true);
			NGUITools.AddToChild (grid, showObj);
			InitClickEvent (showObj, showList [i]);
		}
		grid.GetComponent<UIGrid> ().Reposition ();
	}

	private void InitClickEvent(GameObject go, GiftDetailInfoData data)
	{
		// Only propType 1, 2 and 3 get a detail view; other types show an icon but nothing opens
		// on click.
		if (data.propType == 1) {
			CardBaseData m_data = SQLiteDataManager.GetInstance ().GetCardBySymbol (data.symbol);
			go.GetComponent<ClickIconShowDetailView> ().SetCardDetailInfo (Card.ValueToCard (m_data),true);
		} else if (data.propType == 2) {
			Sutra m_data = SQLiteDataManager.GetInstance ().GetSutraBySymbol (data.symbol);
			go.GetComponent<ClickIconShowDetailView> ().SetSutraDetailInfo (m_data,true);
		} else if (data.propType == 3) {
			Prop m_data = SQLiteDataManager.GetInstance ().GetPropBySymbol (data.symbol);
			go.GetComponent<ClickIconShowDetailView> ().SetPropDetailInfo (m_data, 1,true);
		}
	}

	/// <summary>
	/// 获取
	/// </summary>
	/// <returns>The awards list.</returns>
	private List<GiftDetailInfoData> GetAwardsList(int lv){
		List<GiftDetailInfoData> showList = null;
		List<VIPRule> vipLevelValueList = SQLiteDataManager.GetInstance ().GetAllVipLevelData ();
		Player playerInfo = PlayerDataManager.GetInstance ().GetPlayerInfo ();
		// Also writes the title and both price labels while building the list.
		title.text = string.Format ("VIP{0}", lv);
		// The level is used as a list index, so rules must be ordered with level 0 first and cover
		// index lv.
		Goods _good = SQLiteDataManager.GetInstance ().GetMarketDataByGoodsSymbol (vipLevelValueList [lv].vipGiftBox,1);
		oldPrice.text = _good.listPrice.ToString();
		curPrice.text = _good.price.ToString();
		Prop prop = SQLiteDataManager.GetInstance ().GetPropBySymbol (_good.goodsSymbol);
		showList = SQLiteDataManager.GetInstance ().GetAllGiftDetailData (prop.symbol);
		return showList;
	}
}
