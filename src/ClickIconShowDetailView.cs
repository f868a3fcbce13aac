/*
 * Makes the GameObject it sits on a clickable icon that opens a detail popup for one card, sutra,
 * prop or fusion. Each Set…DetailInfo call stores the item, enables the component and installs the
 * matching Show… handler as the click action. Each Show… handler instantiates a new detail prefab
 * from ResManager, pops it up through GameUtils.PopupComponent at depth 1000 and passes the stored
 * data to the prefab's IBaseView. PackageIcon disables this component in Awake, and these set
 * calls turn it back on.
 */
using UnityEngine;

public class ClickIconShowDetailView : MonoBehaviour
{
		private Card m_card;
		private Sutra m_sutra;
		private Prop m_prop;
		private Fusion m_fusion;
	
		private int propNum;


		private bool isHideButton;

		public void SetCardDetailInfo(Card card, bool isHideButton = true)
		{
				enabled = true;
				m_card = card;
				this.isHideButton = isHideButton;
				enabled = true;
				// Assigning onClick with = replaces any handler from an earlier set call, so only
				// the last call decides what a click opens.
				UIEventListener.Get(gameObject).onClick = ShowCardDetail;
		}
		
		public void SetSutraDetailInfo(Sutra sutra, bool isHideButton = true)
		{
				enabled = true;
				m_sutra = sutra;
				this.isHideButton = isHideButton;
				enabled = true;
				UIEventListener.Get(gameObject).onClick = ShowSutraDetail;
		}
		
		public void SetPropDetailInfo(Prop prop, int number = 1, bool isHideButton = true)
		{
			enabled = true;
			m_prop = prop;
			propNum = number;
			this.isHideButton = isHideButton;
			enabled = true;
			UIEventListener.Get(gameObject).onClick = ShowPropDetail;
		}
		
		public void SetFusionDetailInfo(Fusion fusion, bool isHideButton = true)
		{
			m_fusion = fusion;
			this.isHideButton = isHideButton;
			enabled = true;
			UIEventListener.Get(gameObject).onClick = ShowFusionDetail;
		}
		
		public void ShowFusionDetail(GameObject gb)
		{
				GameObject obj = (Instantiate(ResManager.LoadRes("Prefab/Fusion/FusionDetail")) as GameObject);
				
				GameUtils.PopupComponent(obj, null, true, 1000);
				
				IBaseView view= obj.GetComponent<IBaseView>();
				view.SetViewInfo(m_fusion);
		}
		
		
		private void ShowCardDetail(GameObject go)
		{
				GameObject cardDetailObj = (Instantiate(ResManager.LoadRes("Prefab/Card/CardDetail")) as GameObject);
				
				GameUtils.PopupComponent(cardDetailObj, null, true, 1000);
				
				IBaseView cardDetail = cardDetailObj.GetComponent<IBaseView>();
				
				// The card view is the only one here given an extra null argument.
				cardDetail.SetViewInfo(m_card, null);
		}
		
		private void ShowSutraDetail(GameObject go)
		{
				GameObject obj = (Instantiate(ResManager.LoadRes("Prefab/Sutra/SutraDetail")) as GameObject);
				
				// The sutra and prop prefabs are activated before the popup; the card and fusion
				// prefabs are not.
				obj.SetActive(true);
					
				
				GameUtils.PopupComponent(obj, null, true, 1000);
				
				IBaseView view= obj.GetComponent<IBaseView>();
				
				view.SetViewInfo(m_sutra);
		}
		
		
		private void ShowPropDetail(GameObject go)
		{
				GameObject obj = (Instantiate(ResManager.LoadRes("Prefab/Prop/PropInfoDetail")) as GameObject);
				
				obj.SetActive(true);
					
				GameUtils.PopupComponent(obj, null, true, 1000);
				
				IBaseView view= obj.GetComponent<IBaseView>();
				
				view.SetViewInfo(m_prop,propNum);
		}

	
}
