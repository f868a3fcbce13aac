/*
 * Builds request parameters for activities, push-map instances, sweeps, world boss fights and
 * exploration, and passes each one to the shared ConnectionManager with a server route and an
 * expected reply type. Every request method creates its own JsonObject from the key constants, so
 * calls share no request state; the only shared state is the singleton instance. Replies reach the
 * caller through the supplied EventDispatcher callback. registerWorldBossMsg sends nothing and
 * only subscribes the callback to a server push.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;

namespace NetManager
{
/// <summary>
/// 活动数据请求类
/// </summary>
	public class ActivityDataReq
	{
		#region define
		/// <summary>
		/// These values are the field names sent to the server. Changing one changes the wire
		/// format for every method that uses it.
		/// </summary>
		private const string KEY_USER_ID = "playerId";
		private const string ACTIVITY_ID = "activityId";
		private const string REPLY_CODE = "replyCode";
		private const string KEY_INSTANCE_SYMBOL = "instanceSymbol";
		
		private const string KEY_NEED_SOUL_STONE = "isNeedSoulStone";
		#endregion
		
		public ActivityDataReq ()
		{
		}
		
		/// <summary>
		/// The instance is created when the type initializes, so GetInstance returns it without
		/// building a new one. The constructor is public, so other instances can still be created
		/// directly.
		/// </summary>
		private static ActivityDataReq instance = new ActivityDataReq ();
		
		public static ActivityDataReq GetInstance ()
		{
			if (instance == null) {
				instance = new ActivityDataReq ();
			}
			return instance;
		}
		
		/// <summary>
		/// 获取活动数据协议
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="aactivityId">Aactivity identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void GetActivity (int playerId, int aactivityId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = aactivityId;
			// The route string selects the server handler. The type argument is the type the reply
			// is requested as, so it must match what that route returns.
			ConnectionManager.GetInstance ().RequestData<ActivityData> ("logic.activityHandler.getActivityProcess", param, eventCallback);
		}
		/// <summary>
		/// 响应活动协议
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="activityId">Activity identifier.</param>
		/// <param name="replyType">Reply type.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void replyActivity (int playerId, int activityId, int replyType, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = activityId;
			// The caller's replyType is sent under the "replyCode" key. The reply is requested as
			// ActivityGiveStoneGet rather than ActivityData.
			param [REPLY_CODE] = replyType;
			ConnectionManager.GetInstance ().RequestData<ActivityGiveStoneGet> ("logic.activityHandler.replyActivity", param, eventCallback);
		}
		/// <summary>
		/// 推图数据
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="activityId">Activity identifier.</param>
		/// <param name="instanceSymbol">Instance symbol.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void GetPressInstanceData (int playerId, int activityId, int instanceSymbol, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = activityId;
			// This request adds the instance symbol to the player and activity ids, so it can
			// identify a single instance within the activity.
			param [KEY_INSTANCE_SYMBOL] = instanceSymbol;
			ConnectionManager.GetInstance ().RequestData<PressInstanceData> ("logic.activityHandler.enterActivityInstance", param, eventCallback);
		}
		
		/// <summary>
		/// 请求获取所有扫荡过的副本Ids
		/// </summary>
		/// <param name="eventCallback">Event callback.</param>
		public void GetAllSweepedIds (int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			// Only the player id is sent, so the server decides which activities count. The reply
			// is requested as a plain list of ints.
			ConnectionManager.GetInstance ().RequestData<List<int>> ("logic.activityHandler.getPassActivity", param, eventCallback);
		}
		
		/// <summary>
		/// 获取boss信息
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void GetBossInfo (int playerId, int activityId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = activityId;
			// This request still sends activityId, but it goes to the world boss handler instead
			// of the activity handler.
			ConnectionManager.GetInstance ().RequestData<NineTowerBossInfo> ("logic.worldBossHandler.getWorldBoss", param, eventCallback);
		}
		
		/// <summary>
		/// 获取榜单信息
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void GetRankListInfo (int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			// The route text must stay exactly as written, including its spelling, because it is
			// the name the request is sent under.
			ConnectionManager.GetInstance ().RequestData<WorldBossRankData> ("logic.worldBossHandler.getDemageRanking", param, eventCallback);
		}
		
		///  点击世界boss的谷物战神
		public void GuWu (int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			// Only the player id is sent. The reply is requested as MidasTouchData.
			ConnectionManager.GetInstance ().RequestData<MidasTouchData> ("logic.worldBossHandler.guWu", param, eventCallback);
		}
		
		/// <summary>
		/// 点击增加探索次数按钮
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="activityId">Activity identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void BuyExploreNumber (int playerId, int activityId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = activityId;
			// The activity id tells the server which activity's explore count to buy. The result
			// comes back as BuyActivityNumData.
			ConnectionManager.GetInstance ().RequestData<BuyActivityNumData> ("logic.activityHandler.buyActivityTimes", param, eventCallback);
		}
		
		/// <summary>
		/// 探索结果
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="activityId">Activity identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void ExploreResult (int playerId, int activityId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			param [ACTIVITY_ID] = activityId;
			// This uses the enterActivityMTZZ route, and its result is typed MTZZResultData.
			ConnectionManager.GetInstance ().RequestData<MTZZResultData> ("logic.activityHandler.enterActivityMTZZ", param, eventCallback);
		}
		
		
		/// <summary>
		/// 获取世界boss信息
		/// </summary>
		public void GetWorldBossInfo (int playerId, int isNeedSoulStone, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_USER_ID] = playerId;
			// isNeedSoulStone is sent as an int rather than a bool. Despite the method's name, the
			// route starts a battle and the reply is typed MTZZBattle.
			param [KEY_NEED_SOUL_STONE] = isNeedSoulStone;
			ConnectionManager.GetInstance ().RequestData<MTZZBattle> ("logic.worldBossHandler.startBattle", param, eventCallback);
		}
		
		/// <summary>
		/// 服务器推送世界boss血量
		/// </summary>
		public void registerWorldBossMsg (EventDispatcher.EventCallback eventCallback)
		{
			// No request goes out here. The callback is registered for pushes named
			// "onWorldBossDemage", and their payloads are typed BossHpData.
			ConnectionManager.GetInstance ().ReceivePushMsg<BossHpData> ("onWorldBossDemage", eventCallback);
		}
	}
}
