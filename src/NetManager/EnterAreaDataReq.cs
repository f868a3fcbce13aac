/*
 * Requests area data and exchanges area star-reward boxes through a lazily created shared
 * instance, though its public constructor also allows separate instances. GetAreaInf sends
 * playerId and areaSymbol and expects a list of NodeMapData. GetStarGift reuses the areaSymbol key
 * for its symbol argument, adds the box level, and expects OpenBoxGift.
 */
using System.Collections.Generic;
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	public class EnterAreaDataReq
	{
		public EnterAreaDataReq()
		{
		}
		
		private static EnterAreaDataReq instance = null;
		public static EnterAreaDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new EnterAreaDataReq();
			}
			return instance;
		}

		private const string KEY_USER_ID            = "playerId";
		private const string KEY_SYMBAL_ID          = "areaSymbol";
		
		public void GetAreaInf(int userId, int symbolId, 
                                    EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			
			jsonMap[KEY_USER_ID] = userId;
			jsonMap[KEY_SYMBAL_ID] = symbolId;
			
			ConnectionManager.GetInstance().RequestData<List<NodeMapData>>( "logic.instanceHandler.enterArea" , jsonMap , eventCallback );			
		}

		/// <summary>
		/// Key for the box level, which GetStarGift sends alongside areaSymbol.
		/// </summary>
		private const string KEY_BOX_LEVEL            = "level";
		//兑换宝箱
		public void GetStarGift(int symbol,int level,EventDispatcher.EventCallback eventCallback)
		{
						
			
			JsonObject jsonMap = new JsonObject();
			
			jsonMap[KEY_SYMBAL_ID] = symbol;
			jsonMap[KEY_BOX_LEVEL] = level;
			
			ConnectionManager.GetInstance().RequestData<OpenBoxGift>( "logic.instanceHandler.getStarGift" , jsonMap , eventCallback  );			
		}


	}
}
