/*
 * Requests the card exchange list, exchanges one card and refreshes the list, all through a lazily
 * created singleton. Listing and refreshing send an empty JSON object and both return
 * CardExchangeListData. Only ExchangeCard carries a key, the card id.
 */
using UnityEngine;
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	/// <summary> 兑换卡牌 </summary>
	public class CardExchangeDataReq
	{		
		private CardExchangeDataReq()
		{
		}

		private const string KEY_CARD_ID             = "cardId";

		private static CardExchangeDataReq instance = null;
		public static CardExchangeDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new CardExchangeDataReq();
			}
			return instance;
		}

		public void GetCardExchangeList(EventDispatcher.EventCallback eventCallback)
		{			
			JsonObject jsonMap = new JsonObject();

			ConnectionManager.GetInstance().RequestData<CardExchangeListData>( "logic.cardHandler.getExchangeAll" , jsonMap ,eventCallback );
		}

		/// <summary>
		/// The reply is parsed as CardExchangeData, a different type from the one the list calls
		/// use.
		/// </summary>
		public void ExchangeCard( int cardId ,EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			jsonMap[KEY_CARD_ID] = cardId;

			ConnectionManager.GetInstance().RequestData<CardExchangeData>( "logic.cardHandler.exchangeCard" , jsonMap ,eventCallback );
		}

		public void RefreshCardExchangeList(EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			
			ConnectionManager.GetInstance().RequestData<CardExchangeListData>( "logic.cardHandler.refreshExchange" , jsonMap ,eventCallback );
		}
	}
}
