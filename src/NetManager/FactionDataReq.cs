/*
 * Wraps the faction server calls behind one lazily created instance. Most methods copy their
 * arguments into a flat SimpleJson JsonObject, using the string keys declared in the param region.
 * They then pass a logic.factionHandler route, that object and the caller's callback to
 * ConnectionManager.RequestData, whose type argument tells it how to parse the reply before the
 * callback runs. PresidentAbdicate instead serializes the nested AbdicateData class with LitJson
 * and sends the string through RequestDataByJsonStr. The Register methods send nothing; they
 * subscribe the callback to server push routes.
 */
using System.Collections.Generic;
using LitJson;
using SimpleJson;
using System;
using static EventDispatcher;

namespace NetManager
{
	/// <summary>
	///帮派数据 
	/// </summary>
	public class FactionDataReq
	{

		public FactionDataReq ()
		{
		}

		/// <summary>
		/// Holds the object handed out by GetInstance. It stays null until the first call, and the
		/// public constructor still lets other code build separate instances.
		/// </summary>
		private static FactionDataReq instance = null;

		public static FactionDataReq GetInstance()
		{
			// Creates the instance on first use and returns that same object on each later call.
			if (instance == null) 
			{
				instance = new FactionDataReq ();
			}

			return instance;
		}
		/// <summary>
		/// 获取帮派成员列表
		/// </summary>
		public void GetFactionMemberList(int factionId, EventCallback eventCallback )
		{
			// The request carries the faction id and no player id. The reply is parsed as a list
			// of FactionLingYunGeMemberData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;

			ConnectionManager.GetInstance().RequestData<List<FactionLingYunGeMemberData>>("logic.factionHandler.getFactionMemberList", param, eventCallback);
		}

		/// <summary>
		/// 帮派商店
		/// </summary>
		public void GetBlackMarketList(int playerId,int factionId, EventCallback eventCallback )
		{
			// Both the player and the faction are sent. The getFactionMarket reply is parsed as a
			// list of FactionBlackMarketData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param [KEY_FACTION_ID] = factionId;
			ConnectionManager.GetInstance().RequestData<List<FactionBlackMarketData>>("logic.factionHandler.getFactionMarket", param, eventCallback);
		}
		/// <summary>
		/// 获取帮派列表数据
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		///   <param name="eventCallback"> 数据返回事件 </param> 
		public void GetFactionListData(int playerId,EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;

			// The reply is parsed as a list of FactionListItemData, as the route returns the
			// faction list.
			ConnectionManager.GetInstance().RequestData<List<FactionListItemData>>("logic.factionHandler.getFactionList", param, eventCallback);
		}

		public void CreateFaction(int playerId, string name, int type, EventCallback eventCallback)
		{
			// Player id, name and type go under "playerId", "name" and "type". The reply is parsed
			// as FactionCreateData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_NAME] = name;
			param[KEY_FACTION_TYPE] = type;

			ConnectionManager.GetInstance().RequestData<FactionCreateData>("logic.factionHandler.createFaction", param, eventCallback);
		}
		/// <summary>
		/// 搜索帮派
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="name">Name.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void SearchFaction(int playerId, string name,EventCallback eventCallback)
		{
			// Unlike GetFactionListData, the search reply is parsed as a single
			// FactionListItemData rather than a list.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_NAME] = name;
			ConnectionManager.GetInstance().RequestData<FactionListItemData>("logic.factionHandler.searchFactionByName", param, eventCallback);
		}
		/// <summary>
		/// 加入帮派
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="joinType">入门方式0 申请加入   1直接进入</param>
		/// <param name="eventCallback">Event callback.</param>
		public void JoinFaction(string playerId, int factionId, int joinType, EventCallback eventCallback)
		{
			// The first argument is a string and goes under "nameOrId". The int overload below
			// uses the same route and keys, so a caller can send either text or a number in that
			// field.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_NAMEORID] = playerId;
			param[KEY_FACTION_ID] = factionId;
			param[KEY_FACTION_JOIN_TYPE] = joinType;
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.joinFaction", param, eventCallback);
		}
		/// <summary>
		/// Joins the faction.
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void JoinFaction(int playerId, int factionId, int joinType, EventCallback eventCallback)
		{
			// Builds the same request as the string overload, but the id is sent as a JSON number
			// instead of a string. Which overload runs depends on the argument's compile-time
			// type.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_NAMEORID] = playerId;
			param[KEY_FACTION_ID] = factionId;
			param[KEY_FACTION_JOIN_TYPE] = joinType;
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.joinFaction", param, eventCallback);
		}
		/// <summary>
		/// 判断是否加入过帮派
		/// </summary>
		public void IsGoToFactionHome(int playerId, EventCallback eventCallback)
		{
			// Asks getFactionHome with the player id alone and parses the reply as FactionGoHome.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;

			ConnectionManager.GetInstance().RequestData<FactionGoHome>("logic.factionHandler.getFactionHome", param, eventCallback);
		}
		/// <summary>
		/// 邀请加入帮派
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void GetInviteList(int playerId,EventCallback eventCallback)
		{
			// Sends the player id and parses the invite list as a list of FactionInviteData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<List<FactionInviteData>>("logic.factionHandler.getInviteFactionList", param, eventCallback);
		}
		/// <summary>
		/// Agrees the refuse join faction list.
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="factionMemberId">Faction member identifier.</param>
		/// <param name="type">Type.</param>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void AgreeRefuseJoinFactionList(int playerId,int factionMemberId,int type,int factionId,EventCallback eventCallback)
		{
			// Sends all four values to updateFactionMember in one flat object. No other argument
			// separates the outcomes the method name covers, so the caller's type value carries
			// that choice. The reply is parsed as FactionStatusData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_MEMBER_ID] = factionMemberId;
			param[KEY_FACTION_TYPE] = type;
			param[KEY_FACTION_ID] = factionId;

			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.updateFactionMember", param, eventCallback);
		}
		/// <summary>
		/// 可以兑换的列表
		/// </summary>
		/// <param name="eventCallback">Event callback.</param>
		public void GetEnshrinementList(int playerId, int factionId,EventCallback eventCallback)
		{
			// Player and faction ids go to getMemberGoods. The reply is parsed as a list of
			// FactionEnshrinementData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_ID] = factionId;
			ConnectionManager.GetInstance().RequestData<List<FactionEnshrinementData>>("logic.factionHandler.getMemberGoods", param, eventCallback);
		}

		public void RefreshEnshrinementList(int playerId, EventCallback eventCallback)
		{
			// Refresh sends only the player id. Its reply type, FactionEnshrineRefresh, is not the
			// list type that GetEnshrinementList parses.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<FactionEnshrineRefresh>("logic.factionHandler.refreshPlayerGoods", param, eventCallback);
		}
		/// <summary>
		/// Blacks the market exchange.
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="goodsKey">Goods identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void BlackMarketExchange(int playerId,int factionId, int goodsId,EventCallback eventCallback)
		{
			// The goods id is stored under the key "goodsKey". EnshrinementExchange fills the same
			// three keys and differs only in its route, buyMemberGoods. Both replies are parsed as
			// GiftAwardPackageData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;
			param[KEY_MARKET_GOOD_KEY] = goodsId;
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<GiftAwardPackageData>("logic.factionHandler.buyFactionMarketGoods", param, eventCallback);
		}

		public void EnshrinementExchange(int playerId,int factionId, int goodsId,EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;
			param[KEY_MARKET_GOOD_KEY] = goodsId;
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<GiftAwardPackageData>("logic.factionHandler.buyMemberGoods", param, eventCallback);
		}
		/// <summary>
		/// 剥夺职务.
		/// </summary>
		/// <param name="factionMemberId">Faction member identifier.</param>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="type">0 退出 1 解雇</param>
		/// <param name="eventCallback">Event callback.</param>
		public void RemoveFactionMember(int factionMemberId, int factionId, int playerId, int type, EventCallback eventCallback)
		{
			// Sends the member being removed, the acting player, the type and the faction together
			// to removeFactionMember.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_MEMBER_ID] = factionMemberId;
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_TYPE] = type;
			param[KEY_FACTION_ID] = factionId;
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.removeFactionMember", param, eventCallback);
		}
		/// <summary>
		/// Nominates the faction member.
		/// </summary>
		/// <param name="factionMemberId">Faction member identifier.</param>
		/// <param name="role">Role.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void NominateFactionMember(int factionMemberId, int role, EventCallback eventCallback)
		{
			// No player or faction id is sent here. The member id alone names the target, and role
			// carries the new position on the route appointViceLeader.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_MEMBER_ID] = factionMemberId;
			param[KEY_FACTION_ROLE] = role;

			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.appointViceLeader", param, eventCallback);
		}
		/// <summary>
		/// Dismisss the faction member.
		/// </summary>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void DismissFactionMember(int factionId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;
			// Only the faction id is sent.
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.removeFactionInfo", param, eventCallback);
		}
		/// <summary>
		/// Alters the faction notice.
		/// </summary>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="notice">Notice.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void AlterFactionNotice(int factionId, string notice, EventCallback eventCallback)
		{
			// The notice text is sent as given, and the faction id selects which faction
			// updateNotice changes.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;
			param[KEY_FACTION_NOTICE] = notice;
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.updateNotice", param, eventCallback);
		}
		/// <summary>
		/// 帮主禅让
		/// </summary>
		/// <param name="presidentFactionMemberId">President faction member identifier.</param>
		/// <param name="factionMemberId">Faction member identifier.</param>
		/// <param name="role">Role.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void PresidentAbdicate(int presidentFactionMemberId, int factionMemberId, int role, EventCallback eventCallback)
		{
			// AbdicateData nests the ids. For ids 5 and 9 with role 1, the body holds
			// leader.factionMemberId = 5, member.factionMemberId = 9 and member.role = 1. That
			// string is then sent through RequestDataByJsonStr rather than as a JsonObject.
			AbdicateData postData = new AbdicateData(presidentFactionMemberId, factionMemberId, role);
			string param = LitJson.JsonMapper.ToJson(postData);
			ConnectionManager.GetInstance().RequestDataByJsonStr<FactionStatusData>("logic.factionHandler.leaderAbdicate", param, eventCallback);
		}
		/// <summary>
		/// Learns the skill.
		/// </summary>
		/// <param name="factionId">Faction identifier.</param>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="type">Type.</param>
		/// <param name="stone">Soul stone.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void LearnSkill(int factionId, int playerId, int type, int stone, EventCallback eventCallback)
		{
			// The stone argument goes under "soulStone", and all four values reach learnSkill in
			// one flat object.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;
			param[KEY_FACTION_PLAYER_ID] = playerId;
			param[KEY_FACTION_TYPE] = type;
			param[KEY_FACTION_STONE] = stone;
			ConnectionManager.GetInstance().RequestData<FactionStatusData>("logic.factionHandler.learnSkill", param, eventCallback);
		}
		#region
		/// <summary>
		/// Subscribes the callback to the push route "onRemoveFaction" and parses each message as
		/// FactionStatusData. Nothing is sent to the server.
		/// </summary>
		public void RegisterReceiveFactionDismiss(EventCallback eventCallback)
		{
			// The dismiss push arrives on CGNetConst.ROUTE_FACTION_DISMISS_RECEIVE, not on the request route of DismissFactionMember.
			ConnectionManager.GetInstance().ReceivePushMsg<FactionStatusData>("onRemoveFaction", eventCallback);
		}
		/// <summary>
		/// Registers the faction message.
		/// </summary>
		/// <param name="eventCallback">Event callback.</param>
		public void RegisterFactionMsg(EventCallback eventCallback)
		{
			// Pushes on "onFactionMessage" are parsed as a bare bool before the callback runs.
			ConnectionManager.GetInstance().ReceivePushMsg<bool>("onFactionMessage", eventCallback);
		}

		/// <summary>
		/// Listens on "onFirePlayer" and parses each push as FactionStatusData, the type the
		/// removal request replies with.
		/// </summary>
		public void RegisterReceiveFactionFire(EventCallback eventCallback)
		{
			ConnectionManager.GetInstance().ReceivePushMsg<FactionStatusData>("onFirePlayer", eventCallback);
		}
		#endregion

		#region 帮派血战
		/// <summary>
		/// Requests the battle area list with an empty parameter object, so no player or faction id
		/// is sent.
		/// </summary>
		public void GetFactionBattleAreaData(EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			ConnectionManager.GetInstance().RequestData<List<FactionBattleAreaData>>("logic.factionHandler.getFactionBattleArea", param, eventCallback);
		}

		/// <summary>
		/// Each battle method from here on sends one number under "symbol" and differs only in
		/// route and reply type. This one parses the reply as FactionBattleMapData.
		/// </summary>
		public void GetFactionBattleInstance(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionBattleMapData>("logic.factionHandler.getBattleInstance", param, eventCallback);
		}

		/// <summary>
		/// The pass ranking for the symbol is parsed as FactionMapPassListData.
		/// </summary>
		public void GetFactionBattleRanking(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionMapPassListData>("logic.factionHandler.getBattleRanking", param, eventCallback);
		}
		/// <summary>
		/// The inner damage ranking is parsed as FactionBattleDamageListData.
		/// </summary>
		public void GetFactionBattleDamageRanking(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionBattleDamageListData>("logic.factionHandler.getInnerDamageRanking", param, eventCallback);
		}
		/// <summary>
		/// getEncourageRanking replies with a list of FactionEncourageRankData. By contrast,
		/// encourageBattle in MakeFactionBattleEncourage replies with a single
		/// FactionEncourageData.
		/// </summary>
		public void GetFactionBattleEncourage(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<List<FactionEncourageRankData>>("logic.factionHandler.getEncourageRanking", param, eventCallback);
		}
		public void MakeFactionBattleEncourage(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionEncourageData>("logic.factionHandler.encourageBattle", param, eventCallback);
		}
		/// <summary>
		/// The reset reply is parsed as FactionBattleMapResetData.
		/// </summary>
		public void MakeFactionResetBattle(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionBattleMapResetData>("logic.factionHandler.resetBattle", param, eventCallback);
		}
		/// <summary>
		/// The preparation reply for the symbol is parsed as FactionBattlePrepareData.
		/// </summary>
		public void FactionPrepareBattle(int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FactionBattlePrepareData>("logic.factionHandler.prepareFactionBattle", param, eventCallback);
		}
		#endregion
		#region 坦荷

		/// <summary>
		/// The TanHe calls carry the player id, and JoinTanhe adds the choice. The info reply is
		/// TanHeData, while startTanHe and tanHeChoise replies are parsed as Common.
		/// </summary>
		public void GetTaHeInfo(int playerId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TanHeData>("logic.factionHandler.getTanHeInfo", param, eventCallback);
		}

		public void SendTanhe(int playerId, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<Common>("logic.factionHandler.startTanHe", param, eventCallback);
		}

		public void JoinTanhe(int playerId, int type, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_FACTION_PLAYER_ID] = playerId;
			// The type argument travels under the key "agree".
			param[KEY_FACTION_TANHE_AGREE] = type;
			ConnectionManager.GetInstance().RequestData<Common>("logic.factionHandler.tanHeChoise", param, eventCallback);
		}

		#endregion

		#region 祈愿求购审核列表

	
		/// <summary>
		/// 灵云阁审核数据
		/// </summary>
		public void GetLingYunGeCheckList(int factionId, EventCallback eventCallback)
		{
			// The audit list is requested by faction id alone and parsed as a list of
			// FactionLingYunGeCheckData.
			JsonObject param = new JsonObject();
			param[KEY_FACTION_ID] = factionId;

			ConnectionManager.GetInstance().RequestData<List<FactionLingYunGeCheckData>>("logic.factionHandler.getFactionAuditList", param, eventCallback);
		}
		#endregion

		#region param

		/// <summary>
		/// These values are the JSON keys written into requests. Several methods share each key, so
		/// changing a value changes every request that uses it.
		/// </summary>
		public const string KEY_FACTION_PLAYER_ID = "playerId";
		/// <summary>
		/// Both JoinFaction overloads store their first argument under this key.
		/// </summary>
		public const string KEY_FACTION_NAMEORID = "nameOrId";
		public const string KEY_SYMBOL = "symbol";
		public const string KEY_FACTION_NAME = "name";
		public const string KEY_FACTION_TYPE = "type";
		public const string KEY_FACTION_JOIN_TYPE = "joinType";
		public const string KEY_FACTION_ID = "factionId";
		public const string KEY_FACTION_MEMBER_ID = "factionMemberId";
		public const string KEY_FACTION_NOTICE = "notice";
		public const string KEY_FACTION_ROLE = "role";
		/// <summary>
		/// Goods ids for both exchange methods go under this key.
		/// </summary>
		public const string KEY_MARKET_GOOD_KEY = "goodsKey";
		public const string KEY_FACTION_STONE = "soulStone";
		public const string KEY_FACTION_TANHE_AGREE = "agree";
		#endregion

		/// <summary>
		/// Request body for PresidentAbdicate. LitJson writes its public properties, so the
		/// property names become the JSON field names, and renaming one renames the field sent.
		/// </summary>
		public class AbdicateData
		{
			/// <summary>
			/// Leaves leader and member null; the three-argument constructor is the one that fills
			/// both.
			/// </summary>
			public AbdicateData(){}

			/// <summary>
			/// Puts the current leader's member id into leader, and the target member id and new
			/// role into member.
			/// </summary>
			public AbdicateData(int presidentFactionMemberId, int factionMemberId, int role)
			{
				leader = new Leader ();
				member = new Member ();
				leader.factionMemberId = presidentFactionMemberId;
				member.factionMemberId = factionMemberId;
				member.role = role;
			}

			public Leader leader { get; set; }
			public Member member { get; set; }

			public class Leader
			{
				public Leader(){}

				public int factionMemberId { get; set; }
			}

			public class Member
			{
				public Member(){}

				public int factionMemberId { get; set; }
				public int role { get; set; }
			}
		}
	}
}
