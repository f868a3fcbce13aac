/*
 * Sends a card-evolve request for one card id to the evolveCard route through a lazily created
 * singleton, and the reply is parsed as CardEvolveResult. Only the cardId key is placed in the
 * request.
 */
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	public class CardEvolveDataReq
	{
		// 卡牌进阶 参数 
		private const string KEY_EVOLVE_CARD_ID = "cardId";  // 卡牌id
		private const string KEY_PLAYER_ID = "playerId";

		private CardEvolveDataReq()
		{
		}
		
		private static CardEvolveDataReq instance = null;
		public static CardEvolveDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new CardEvolveDataReq();
			}
			return instance;
		}

		// 进阶状态
		public enum EVOLVE_STATUS
		{
			/// <summary>
			/// Status value that marks a successful evolve.
			/// </summary>
			SUCESS = 1
		}
		
		public void GetCardEvolveResult(int _evolveCardId, 
	                                       EventDispatcher.EventCallback eventCallback)
		{			

			JsonObject jsonMap = new JsonObject();
			
			jsonMap[KEY_EVOLVE_CARD_ID] = _evolveCardId;


			ConnectionManager.GetInstance().RequestData<CardEvolveResult>("logic.cardHandler.evolveCard" , jsonMap , eventCallback );

		}
	}
}
