/*
 * Handles sign-in and gift calls on two server handlers. The giftHandler routes cover sign data,
 * daily sign, make-up sign and box gifts; the signHandler routes cover sign info and the player's
 * daily sign. Each method puts the player id, plus a day or times value where needed, into a
 * JsonObject and sends it through ConnectionManager with its reply type. GetInstance lazily
 * creates the shared object.
 */
using LitJson;
using SimpleJson;

namespace NetManager
{
	/// <summary>
	/// 礼品签到
	/// </summary>
	public class GiftDataReq
	{
		//常量字段,数据请求的参数

		public GiftDataReq ()
		{
		}
		private static GiftDataReq instance = null;
		public static GiftDataReq GetInstance()
		{
			if (instance == null) 
			{
				instance = new GiftDataReq ();
			}

			return instance;
		}
		public const string KEY_PLAYER_ID = "playerId";
		/// <summary>
		/// 签到第几天的下标，取数据库中的id
		/// </summary>
		public const string KEY_DAY = "day";
		/// <summary>
		/// Used by GetBoxGift, which passes its value as a string rather than a number.
		/// </summary>
		public const string KEY_TIMES = "times";

		/// <summary>
		/// 获取签到数据
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		public void GetGiftSignData(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<GiftSignData>("logic.giftHandler.getPlayerSign", param, eventCallback);
		}
		/// <summary>
		/// 每日签到
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		public void EverydaySign(int playerId,int day, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param[KEY_DAY] = day;
			ConnectionManager.GetInstance().RequestData<GiftStatusData>("logic.giftHandler.everydaySign", param, eventCallback);
		}
		/// <summary>
		/// 补签补签
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		public void SupplementSign(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			// Make-up signing sends only the player id, with no day, and like EverydaySign replies
			// with GiftStatusData.
			ConnectionManager.GetInstance().RequestData<GiftStatusData>("logic.giftHandler.signedSupplement", param, eventCallback);
		}

		/// <summary>
		/// 领取数据
		/// </summary>
		public void GetBoxGift(int playerId, string times, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param [KEY_TIMES] = times;
			ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.giftHandler.getSignGift", param, eventCallback);
		}

		/// <summary>
		/// 获取玩家签到信息
		/// </summary>
		public void GetSignInfo(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			// Reads sign info from the signHandler route, which is separate from the giftHandler
			// route used by GetGiftSignData.
			ConnectionManager.GetInstance().RequestData<SignInfoData>("logic.signHandler.getPlayerSignInfo", param, eventCallback);
		}

		/// <summary>
		/// 玩家每日签到
		/// </summary>
		public void PlayerEverydaySign(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			// The reply is parsed as BatchOpenBox, unlike the GiftStatusData of EverydaySign.
			ConnectionManager.GetInstance().RequestData<BatchOpenBox>("logic.signHandler.playerEverydaySign", param, eventCallback);
		}
	}
}
