/*
 * Requests a player's activity list, sending only playerId and parsing the reply as a list of
 * EnterActivityData. It has no GetInstance, so callers create their own instance.
 */
using NetManager;
using SimpleJson;
using System.Collections.Generic;

namespace NetManager
{
	public class EnterActivityDataReq
	{
		public EnterActivityDataReq()
		{
		}
		private const string KEY_USER_ID            = "playerId";  
		
		public void GetActivityInf(int playerId,
		                           EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			jsonMap[KEY_USER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<List<EnterActivityData>>("logic.activityHandler.getActivityList",jsonMap,eventCallback);
		}
	}
}
