/*
 * Covers friend features: lists, search, invites, removal, friendship-point gifts, a friend's
 * lineup and card exchange. Each request method builds a JsonObject from the playerId, friendId,
 * reply and searchValue keys and calls ConnectionManager.RequestData with a route and reply type.
 * Interchange instead serializes a BattleArrayDataReq.InterchangeDataReq with LitJson and sends
 * the string. The Register methods subscribe callbacks to push routes, and GetInstance lazily
 * creates the shared object.
 */
using System.Collections.Generic;
using SimpleJson;
using static EventDispatcher;

namespace NetManager
{
	/// <summary>
	/// 好友数据获取
	/// </summary>
	public class FriendDataReq
	{
		/// <summary>
		/// JSON key names used by the requests here. Changing a value changes what the server
		/// receives.
		/// </summary>
		public const string KEY_FRIENDS_PLAYERID = "playerId";
		public const string KEY_FRIENDS_FRIENDID = "friendId";
		public const string KEY_REPLY_INVITE_PARAM = "reply";
		public const string KEY_SEARCH_PARAM = "searchValue";

		public FriendDataReq ()
		{
		}

		private static FriendDataReq instance = null;

		public static FriendDataReq GetInstance()
		{
			if (instance == null) 
			{
				instance = new FriendDataReq ();
			}

			return instance;
		}


		/// <summary>
		/// 好友列表
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		///   <param name="eventCallback"> 数据返回事件 </param> 
		public void GetFriendsList(int playerId,EventCallback eventCallback)
		{
			// Logs the player id before the request is built.
			GLogger.Log("get friends list ==============="+playerId);
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;

			ConnectionManager.GetInstance().RequestData<FriendListData>("logic.friendHandler.getFriendList", param, eventCallback);
		}

		/// <summary>
		/// 好友邀请列表
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		///   <param name="eventCallback"> 数据返回事件 </param> 
		public void GetFriendsInviteeList(int playerId,EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;

			// The invitee list is parsed as a list of FriendListItemData, whereas GetFriendsList
			// expects one FriendListData object.
			ConnectionManager.GetInstance().RequestData<List<FriendListItemData>>("logic.friendHandler.getInviteeList", param, eventCallback);
		}


		/// <summary>
		/// 获取好友信息（仅包括：id.name.level.power）
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="searchValue">Search value.</param>
		public void GetFriendsBaseInfo(int playerId, string searchValue, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			// The search text goes under "searchValue" next to the player id. Results are parsed
			// as a list of FriendsInfo.
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_SEARCH_PARAM] = searchValue;


			ConnectionManager.GetInstance().RequestData<List<FriendsInfo>>("logic.friendHandler.searchFriend", param, eventCallback);
		}

		/// <summary>
		/// 添加好友
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="friendsId">Friends identifier.</param>
		public void SendInvite(int playerId, int friendsId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			// The reply is parsed as FriendsInviteReply.
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_FRIENDS_FRIENDID] = friendsId;
			ConnectionManager.GetInstance().RequestData<FriendsInviteReply>("logic.friendHandler.sendInvite", param, eventCallback);

		}
		/// <summary>
		/// 回复好友请求    
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="friendsId">Friends identifier.</param>
		/// <param name="replyFlag">Reply flag.是否同意  0 不同意  1 同意</param>
		public void ReplyInvite(int playerId, int friendsId, int replyFlag, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_FRIENDS_FRIENDID] = friendsId;
			param[KEY_REPLY_INVITE_PARAM] = replyFlag;

			// The reply is parsed as a bare bool, the same as the reply of DeleteFriends.
			ConnectionManager.GetInstance().RequestData<bool>("logic.friendHandler.replyInvite", param, eventCallback);
		}
		/// <summary>
		/// 删除好友
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="friendsId">Friends identifier.</param>
		public void DeleteFriends(int playerId, int friendsId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_FRIENDS_FRIENDID] = friendsId;
			ConnectionManager.GetInstance().RequestData<bool>("logic.friendHandler.unfriend", param, eventCallback);
		}

		/// <summary>
		/// 好友阵容数据
		/// </summary>
		public void GetFriendsCardsData(int playerId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			// The id passed in is sent under "friendId", not "playerId". The server therefore
			// receives it as the friend whose lineup is asked for.
			param[KEY_FRIENDS_FRIENDID] = playerId;
			ConnectionManager.GetInstance().RequestData<FriendBattleArray>("logic.friendHandler.getFriendBattleArray", param, eventCallback);
		}

		/// <summary>
		/// 拒绝同意添加好友的推送
		/// </summary>
		public void RegisterAddFriend(EventCallback eventCallback)
		{
			// The push route "onFriend" delivers FriendRefused data.
			ConnectionManager.GetInstance ().ReceivePushMsg<FriendRefused> ("onFriend", eventCallback);
		}

		/// <summary>
		/// 添加好友推送
		/// </summary>
		public void RegisterFriendInvite(EventCallback eventCallback)
		{
			// The push route "onFriendInvite" delivers a bare bool.
			ConnectionManager.GetInstance ().ReceivePushMsg<bool> ("onFriendInvite", eventCallback);
		}

		/// <summary>
		/// 一键赠送好友奖励
		/// </summary>
		public void BatchSendGift(int playerId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			// The batch and single gift calls both parse FriendSendGift. The batch call sends no
			// friend id.
			ConnectionManager.GetInstance().RequestData<FriendSendGift>("logic.friendHandler.batchGive", param, eventCallback);
		}

		/// <summary>
		/// 赠送友情点
		/// </summary>
		public void SendGift(int playerId, int friendId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_FRIENDS_FRIENDID] = friendId;
			ConnectionManager.GetInstance().RequestData<FriendSendGift>("logic.friendHandler.giveSingleGift", param, eventCallback);
		}

		/// <summary>
		/// 领取某个人赠送的友情点
		/// </summary>
		public void ReceiveGift(int playerId, int friendId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			param[KEY_FRIENDS_FRIENDID] = friendId;
			// Single and batch receive both parse FriendReceiveGift; batchReceive sends just the
			// player id.
			ConnectionManager.GetInstance().RequestData<FriendReceiveGift>("logic.friendHandler.receiveFriendGift", param, eventCallback);
		}

		/// <summary>
		/// 一键领取好友给与的奖励
		/// </summary>
		public void BatchReceiveGift(int playerId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FRIENDS_PLAYERID] = playerId;
			ConnectionManager.GetInstance().RequestData<FriendReceiveGift>("logic.friendHandler.batchReceive", param, eventCallback);
		}
		/// <summary>
		/// 推送友情点可领取数量
		/// </summary>
		public void RegisterCanReceive(EventCallback eventCallback)
		{
			// Each push on "onGiveGift" is parsed as a plain int.
			ConnectionManager.GetInstance().ReceivePushMsg<int>("onGiveGift",eventCallback);
		}

		/// <summary>
		/// 交换卡牌
		/// </summary>
		public void Interchange(int playerId, int firendId, Form battleForm, EventCallback eventCallback)
		{
			// Pairs the player, the friend and the formation in the request type nested in
			// BattleArrayDataReq. It logs the full JSON, then sends it as a raw string. The reply
			// is parsed as MTZZBattle.
			BattleArrayDataReq.InterchangeDataReq postData = new BattleArrayDataReq.InterchangeDataReq(playerId, firendId, battleForm);
			string param = LitJson.JsonMapper.ToJson(postData);
			GLogger.Log(param);
			ConnectionManager.GetInstance().RequestDataByJsonStr<MTZZBattle>("logic.friendHandler.interchange", param, eventCallback);
		}
	}
}
