using UnityEngine;
using SimpleJson;

namespace NetManager
{
/// <summary>
/// Ban请求
/// </summary>
	public class BanDataReq
	{
		private const string KEY_PLAYER_ID = "playerId";
		private const string KEY_AREA_SYMBOL = "areaSymbol";
		/// <summary>
		/// The key sent on the wire is "minGameSymbol", while the parameter that fills it is named
		/// gameSymbol.
		/// </summary>
		private const string KEY_GAME_SYMBOL = "minGameSymbol";
		private const string KEY_LEVEL = "level";
		private const string KEY_IS_WIN = "isWin";
		private const string KEY_ACTIVITY_ID = "activityId";
		private const string KEY_BAN_SCHEDULE = "banSchedule";
		
		
		public BanDataReq ()
		{
		}
		
		/// <summary>
		/// The instance is created lazily on first GetInstance, with no locking. This differs from
		/// ActivityDataReq, which creates its instance at type load.
		/// </summary>
		private static BanDataReq instance = null;
		
		public static BanDataReq GetInstance ()
		{
			if (instance == null) {
				instance = new BanDataReq ();
			}
			return instance;
		}
		/// <summary>
		/// 封印
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="areaSymbol">Area symbol.</param>
		/// <param name="gameSymbol">Game symbol.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void destoryBan (int playerId, int areaSymbol, int gameSymbol, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_PLAYER_ID] = playerId;
			param [KEY_AREA_SYMBOL] = areaSymbol;
			param [KEY_GAME_SYMBOL] = gameSymbol;
			// The reply is read as a bare int.
			ConnectionManager.GetInstance ().RequestData<int> ("logic.banHandler.destroyBan", param, eventCallback);
		}
		/// <summary>
		/// 恢复
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="areaSymbol">Area symbol.</param>
		/// <param name="gameSymbol">Game symbol.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void recoveryBan (int playerId, int areaSymbol, int gameSymbol, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_PLAYER_ID] = playerId;
			param [KEY_AREA_SYMBOL] = areaSymbol;
			param [KEY_GAME_SYMBOL] = gameSymbol;
			// Restoring a seal replies with GiftStatusData, while destroying one replies with an
			// int, so callers must expect different payloads.
			ConnectionManager.GetInstance ().RequestData<GiftStatusData> ("logic.banHandler.recoverBan", param, eventCallback);
		}
		/// <summary>
		/// 封印奖励
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="areaSymbol">Area symbol.</param>
		/// <param name="gameSymbol">Game symbol.</param>
		/// <param name="level">Level.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void awardBan (int playerId, int areaSymbol, int gameSymbol, int level, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_PLAYER_ID] = playerId;
			param [KEY_AREA_SYMBOL] = areaSymbol;
			param [KEY_GAME_SYMBOL] = gameSymbol;
			param [KEY_LEVEL] = level;
			// The area seal settles on the ban handler (CGNetConst.ROUTE_AWARD_BAN); awardFuWen settles on the activity handler.
			ConnectionManager.GetInstance ().RequestData<AwardfuWen> ("logic.banHandler.settleAccountBan", param, eventCallback);
		}
		/// <summary>
		/// 符文祭坛封印奖励
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="activityId">Activity identifier.</param>
		/// <param name="isWin">If set to <c>true</c> is win.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void awardFuWen (int playerId, int activityId, int banSchedule, bool isWin, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject ();
			param [KEY_PLAYER_ID] = playerId;
			param [KEY_ACTIVITY_ID] = activityId;
			param [KEY_BAN_SCHEDULE] = banSchedule;
			// isWin is sent as a JSON boolean, while other flags in these requests, such as
			// isNeedSoulStone, are sent as ints.
			param [KEY_IS_WIN] = isWin;
			ConnectionManager.GetInstance ().RequestData<AwardfuWen> ("logic.activityHandler.settleAccountBan", param, eventCallback);
		}
		
	}
}
