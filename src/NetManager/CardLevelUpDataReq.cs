/*
 * Sends a card level-up request for a main card plus the cards consumed for it. Everything goes in
 * one LitJson-serialized CardLevelUpRequestData sent to upgradeCard, and the reply is parsed as
 * CardLevelUpResult.
 */
using System.Collections.Generic;
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	public class CardLevelUpDataReq
	{
		private CardLevelUpDataReq()
		{
		}
		
		private static CardLevelUpDataReq instance = null;
		public static CardLevelUpDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new CardLevelUpDataReq();
			}
			return instance;
		}

		// 升级状态
		public enum UPGRADE_STATUS
		{
			SUCESS = 1
		}
		
		private const string KEY_MAINCARD_ID = "cardId";

		// 废卡
		private const string KEY_WASTECARD_ID = "devourCards";

		public void GetCardLevelUpResult(int mainCardId, 
		                                 List<int> wasteCardId,
		                                 List<ExpCardData> expCards,
		                                 EventDispatcher.EventCallback eventCallback)
		{			
			CardLevelUpRequestData requestData = new CardLevelUpRequestData (); 

			requestData.cardId = mainCardId;

			// A null list is skipped rather than copied, so the JSON always carries devourCards
			// and expCards arrays, which are empty when nothing was given.
			if(null != wasteCardId)
			{
				requestData.devourCards.AddRange (wasteCardId);
			}

			if( null != expCards)
			{
				requestData.expCards.AddRange(expCards);
			}

			string json = LitJson.JsonMapper.ToJson (requestData);

			ConnectionManager.GetInstance().RequestDataByJsonStr<CardLevelUpResult>("logic.cardHandler.upgradeCard" ,json , eventCallback );

		}

		/// <summary>
		/// The public field names are the JSON keys. The constructor creates both lists, so
		/// AddRange never meets a null list, and cardId stays -1 until GetCardLevelUpResult sets
		/// it.
		/// </summary>
		public class CardLevelUpRequestData
		{
			public int cardId;
			
			public List<int> devourCards;

			public List<ExpCardData> expCards;


			public CardLevelUpRequestData()
			{
				cardId = -1;
				devourCards = new List<int>();
				expCards = new List<ExpCardData>();
			}
		}
	}
}
