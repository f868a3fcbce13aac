/*
 * Each test makes faction, friend, ranking, mail, setting or task requests through Call, checks
 * the body sent and reads fields of the typed reply. The faction test also registers a push
 * handler and shows that a request's reply and a server push on another route reach different
 * callbacks. Form-carrying requests embed the same serialized form that FormJson spells out.
 */
using System.Collections.Generic;
using NetManager;
using Xunit;

/// <summary>Requests of factions, friends, rankings, mail, settings and tasks: message sent, typed reply; the faction dismiss push.</summary>
public class RequestsSocialTests : RequestsTest
{
	string sent;

	static Form NewForm() { return new Form { symbol = 2, type = 1, pos1 = 3, level = 4 }; }
	/// <summary>
	/// Positions that NewForm leaves unset are still written, each as 0.
	/// </summary>
	const string FormJson = "{'symbol':2,'type':1,'pos1':3,'pos2':0,'pos3':0,'pos4':0,'pos5':0,'pos6':0,'level':4}";

	[Fact]
	public void FactionDataReq()
	{
		FactionDataReq req = NetManager.FactionDataReq.GetInstance();
		Call<FactionCreateData>("logic.factionHandler.createFaction", "{}", cb => req.CreateFaction(7, "f", 1, cb), out sent);
		Assert.Equal("{'playerId':7,'name':'f','type':1}", sent);

		FactionStatusData s = Call<FactionStatusData>("logic.factionHandler.leaderAbdicate", "{'status':1}", cb => req.PresidentAbdicate(3, 4, 2, cb), out sent);
		// The arguments (3, 4, 2) become leader member 3 and member 4 with role 2.
		Assert.Equal("{'leader':{'factionMemberId':3},'member':{'factionMemberId':4,'role':2}}", sent);
		Assert.Equal(1, s.status);

		// The dismiss request's reply goes to its caller alone; the dismiss push comes on its own route.
		EventBase pushed = null;
		req.RegisterReceiveFactionDismiss(eb => pushed = eb);
		// The reply's status 2 differs from the push's 3 below, so each assertion can tell which
		// message arrived.
		Assert.Equal(2, Call<FactionStatusData>("logic.factionHandler.removeFactionInfo", "{'status':2}", cb => req.DismissFactionMember(5, cb), out sent).status);
		Assert.Equal("{'factionId':5}", sent);
		// Still null here: the dismiss reply did not reach the registered push handler.
		Assert.Null(pushed);
		server.Push("onRemoveFaction", Reply("{'status':3}"));
		Assert.True(Wait(() => pushed != null));
		// The push data arrives typed as CommonResult<FactionStatusData>, like a request reply.
		Assert.Equal(3, ((CommonResult<FactionStatusData>)pushed.eventValue).data.status);
	}

	[Fact]
	public void FriendDataReq()
	{
		FriendDataReq req = NetManager.FriendDataReq.GetInstance();
		FriendBattleArray friend = Call<FriendBattleArray>("logic.friendHandler.getFriendBattleArray", "{'player':{'playerId':9},'cards':[{'cardId':1}],'pills':[{'slotNo':2}]}",
			cb => req.GetFriendsCardsData(9, cb), out sent);
		Assert.Equal("{'friendId':9}", sent);
		Assert.Equal(9, friend.player.playerId);
		Assert.Equal(1, friend.cards[0].cardId);

		MTZZBattle battle = Call<MTZZBattle>("logic.friendHandler.interchange", "{'flag':1,'process':{'winner':2}}",
			cb => req.Interchange(7, 9, NewForm(), cb), out sent);
		// The form is embedded whole under battleForm.
		Assert.Equal("{'playerId':7,'friendId':9,'battleForm':" + FormJson + "}", sent);
		Assert.Equal(2, battle.process.winner);
	}

	[Fact]
	public void RankListDataReq()
	{
		RankListDataReq req = NetManager.RankListDataReq.GetInstance();
		MTZZBattle battle = Call<MTZZBattle>("logic.pvpHandler.pvpBattle", "{'flag':2}", cb => req.GetChallengeOpponent(7, 5, 9, 2, NewForm(), cb), out sent);
		// The arguments (7, 5, 9, 2) are playerId, playerRank, opponentId and opponentRank, but
		// this body puts opponentId before playerRank.
		Assert.Equal("{'playerId':7,'opponentId':9,'playerRank':5,'opponentRank':2,'battleForm':" + FormJson + "}", sent);
		Assert.Equal(2, battle.flag);

		// The reply data is the bare number 4, read with T = int.
		Assert.Equal(4, Call<int>("logic.pvpHandler.pvpPrepare", "4", cb => req.GetRankingNew(7, 5, 9, 2, cb), out sent));
		// This route keeps the argument order: playerRank comes before opponentId.
		Assert.Equal("{'playerId':7,'playerRank':5,'opponentId':9,'opponentRank':2}", sent);
	}

	[Fact]
	public void MessageDataReq()
	{
		Call<OpenBoxGift>("logic.mailHandler.checkMail", "{}", cb => global::MessageDataReq.GetInstance().GetMessageCheck(7, 3, 1, cb), out sent);
		Assert.Equal("{'playerId':7,'mailId':3,'status':1}", sent);
	}

	[Fact]
	public void SettingDataReq()
	{
		SettingDataReq req = NetManager.SettingDataReq.GetInstance();
		Call<PlayerreName>("logic.settingHandler.updateNickname", "{}", cb => req.AlterNickname(7, "n", true, cb), out sent);
		// The boolean argument is sent as isCost.
		Assert.Equal("{'playerId':7,'nickname':'n','isCost':true}", sent);

		Call<SingleStatus>("logic.feedBackHandler.saveFeedBacks", "{'status':1}", cb => req.FeedbackBug(7, "b", cb), out sent);
		Assert.Equal("{'playerId':7,'bug':'b'}", sent);
	}

	[Fact]
	public void TaskDataReq()
	{
		Call<GiftAwardPackageData>("logic.taskHandler.getGiftOfScore", "{}", cb => NetManager.TaskDataReq.GetInstance().GetTaskGift(7, 40, cb), out sent);
		Assert.Equal("{'playerId':7,'score':40}", sent);
	}
}
