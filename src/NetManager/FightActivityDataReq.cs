/*
 * Requests the node list of one activity. GetActivity puts the player id and activity id into a
 * JsonObject and sends it to logic.activityHandler.getActivityInstances, parsing the reply as a
 * list of NodeMapData. There is no shared instance, so callers construct their own.
 */
using static EventDispatcher;
using LitJson;
using SimpleJson;
using System.Collections.Generic;

namespace NetManager
{
	/// <summary>
	/// 活动副本接口数据请求
	/// </summary>
	public class FightActivityDataReq
	{
		//请求数据参数
		private const string KEY_USER_ID = "playerId";
		private const string ACTIVITY_ID = "activityId";

		public FightActivityDataReq ()
		{
		}

		/// <summary>
		/// 活动节点信息
		/// </summary>
		public void GetActivity(int playerId, int aactivityId,EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_USER_ID] = playerId;
			param[ACTIVITY_ID] = aactivityId;

			ConnectionManager.GetInstance().RequestData<List<NodeMapData>>("logic.activityHandler.getActivityInstances", param, eventCallback);
		}


	}


}
