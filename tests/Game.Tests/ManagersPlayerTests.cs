/*
 * Logs in with the fields each case needs, then sends pushes on server routes and checks what the
 * player, chat, task, mail, activity, friend, faction, world boss and ranking managers keep and
 * which home dots they light. Push registers its own listener and waits until the route has been
 * handled before the assertions run. The timer case instead runs frames so that TimeManager calls
 * the countdowns.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// What the player's managers keep from the login reply and the pushes after login.
public class ManagersPlayerTests : ManagersTest
{
	[Fact]
	public void PlayerDataKeepsPushesAndItsTimersRunOverTheFrames()
	{
		Config();
		// Deity power starts 15 below its cap of 100, soul force 5 below its cap of 50. The free
		// draw waits 2500 and the online gift is id 7 with 2 seconds left.
		Login("{'playerId':1,'level':12,'deityPower':100,'remainderDP':85,'soulForce':45}", "'freeDrawTime':2500,'onlineGift':[7,2]");
		PlayerDataManager player = PlayerDataManager.GetInstance();
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		int updates = 0, posts = 0;
		player.updateTime = () => updates++;
		NotificationManager.GetInstance().observerDelegate += () => posts++;

		// deity power and soul force up to their caps (deityPower 100, constant 9); each push restarts its countdown
		player.leftTime = 5;
		player.soulForceLeftTime = 5;
		Push("onDeityPower", "{'deityPower':10}");
		// 85 + 10 = 95, still below the cap, and the countdown restarts at 360.
		Assert.Equal(new object[] { 95, 360f, 1 }, new object[] { player.GetPlayerInfo().remainderDP, player.leftTime, updates });
		Push("onDeityPower", "{'deityPower':10}");
		Push("onSoulForce", "{'soulForce':3}");
		// 95 + 10 stops at the cap of 100; soul force goes 45 + 3 = 48 and its countdown restarts
		// at 1800.
		Assert.Equal(new object[] { 100, 48, 1800f, 3 }, new object[] { player.GetPlayerInfo().remainderDP, player.GetPlayerInfo().soulForce, player.soulForceLeftTime, updates });
		Push("onSoulForce", "{'soulForce':3}");
		// 48 + 3 stops at the cap of 50; each of the four pushes posted one notification.
		Assert.Equal(50, player.GetPlayerInfo().soulForce);
		Assert.Equal(4, posts);

		Push("onXianMei", "true");
		Assert.True(tips.GetHasNewMsgFlag(MsgType.ACTIVITY_TYPE));
		// A true push also sets activityStatus to 1.
		Assert.Equal(1, player.GetPlayerInfo().activityStatus);
		Push("onXianMei", "false");
		Assert.False(tips.GetHasNewMsgFlag(MsgType.ACTIVITY_TYPE));
		Assert.False(tips.GetHasNewMsgFlag(MsgType.FIGHTREPORT_TYPE));
		Push("onFightReport", "true");
		Assert.True(tips.GetHasNewMsgFlag(MsgType.FIGHTREPORT_TYPE));

		// each second, as the game's timers call them: a countdown runs only below its cap, and past 0 starts again
		TimeManager.GetInstance().AddEvent(player.renderReduceTime, 1f, 1f, -1, false);
		TimeManager.GetInstance().AddEvent(player.ReduceFreeCardLeftTime, 1f, 1f, -1, false);
		TimeManager.GetInstance().AddEvent(player.ReduceOnLineGiftTime, 1f, 1f, -1, false);
		int giftUpdates = 0;
		player.updateOnLineGiftTime = () => giftUpdates++;
		player.GetPlayerInfo().remainderDP = 99;
		// Below the cap the deity countdown runs from 2; soul force is at its cap, so its
		// countdown stays at 1800.
		player.leftTime = 2;
		Assert.Equal(7, player.onLineGiftId);
		Engine.RunFrames(2 * 30 + 1);
		// After two seconds both the deity countdown and the gift countdown are at 0; the gift
		// callback ran once per second.
		Assert.Equal(new object[] { 0f, 1800f, 0, 2 }, new object[] { player.leftTime, player.soulForceLeftTime, player.onLineGiftLeftTime, giftUpdates });
		Assert.False(tips.GetHasNewMsgFlag(MsgType.GET_CARD_TYPE)); // the free draw's 2.5 s count 2 s
		Engine.RunFrames(30);
		// One more second takes the deity countdown past 0, and it restarts at 360; the gift,
		// already at 0, calls no more.
		Assert.Equal(new object[] { 360f, 2 }, new object[] { player.leftTime, giftUpdates });
		Assert.True(tips.GetHasNewMsgFlag(MsgType.GET_CARD_TYPE));
	}

	[Fact]
	public void ChatKeepsTheLast80MessagesTheSystemNoticesAndTheMuteTime()
	{
		Config();
		// A system message (type 1) and a player message (type 2) arrive with login.
		Login("{'playerId':1}", "'chatInfo':[{'type':1,'from':{'name':'x'},'msg':'开服'},{'type':2,'from':{'name':'Li'},'msg':'a'}]");
		ChatDataManager chat = ChatDataManager.GetInstance();
		// the login's messages count as shown; a system message (type 1) is signed as the system notice
		Assert.Equal("[66FA33][系统公告][-]", chat.getChatMsgByType(1).Single().from.name);
		// The login messages count as already read.
		Assert.Null(chat.getNextChatMsg());
		List<string> shown = new List<string>();
		chat.showHasMsg = (has, type) => shown.Add(has + " " + type);
		chat.updateChatUI = msg => shown.Add(msg.msg);

		Push("onChat", "{'type':2,'from':{'name':'Wang'},'msg':'b'}");
		// A push first reports the unread message by type and then hands it to the chat UI.
		Assert.Equal(new[] { "True 2", "b" }, shown);
		Assert.Equal("b", chat.getNextChatMsg().msg);
		Assert.Null(chat.getNextChatMsg());
		Assert.False(chat.hasNewMsg);
		// Types 1 and 2 together hold the two login messages and the pushed one.
		Assert.Equal(3, chat.getChatMsgByType(1, 2).Count);

		// 81 messages: the oldest goes, and the first unread one stays next
		for (int i = 0; i < 78; i++)
			server.Push("onChat", Reply("{'type':3,'from':{},'msg':'m" + i + "'}"));
		// 3 + 78 = 81 messages, one over the limit of 80.
		Assert.True(Wait(() => chat.GetChatDate()[chat.GetChatDate().Count - 1].msg == "m77"));
		Assert.Equal(80, chat.GetChatDate().Count);
		// The oldest, the system notice, is gone, so the list starts at 'a'.
		Assert.Equal("a", chat.GetChatDate()[0].msg);
		Assert.Equal("m0", chat.getNextChatMsg().msg);

		// the scrolling notices, first in first out
		Push("onSysScrollChat", "'停服维护'");
		Push("onSysScrollChat", "'开新服'");
		Assert.Equal(new[] { "停服维护", "开新服", null }, new[] { chat.GetSystemScrollMsg(), chat.GetSystemScrollMsg(), chat.GetSystemScrollMsg() });

		chat.SetShutUp(60);
		// Up to a second may pass between setting and reading the mute time.
		Assert.InRange(chat.GetShutUp(), 59, 60);
	}

	[Fact]
	public void TaskPushesCreditDailyTasksAndFlagAchievements()
	{
		// 101 is a daily task (type 2) paying 50 silver and 5 stones; 201 is of type 1.
		Config("CREATE TABLE taskTemplate(symbol, taskType, soulPower, soulStone); INSERT INTO taskTemplate VALUES (101,2,50,5),(201,1,80,8)");
		Login("{'playerId':1,'soulPower':100,'soulStone':10}", "'taskReward':{'score':5}");
		Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
		TaskAwardData award = PlayerDataManager.GetInstance().GetTaskAwardData();
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		Assert.False(tips.GetHasNewMsgFlag(MsgType.TASK_TYPE));

		// a daily task: its silver and stones, and the score, whose gift of 60 is not taken
		Push("onTask", "{'symbol':101,'score':65}");
		// 100 + 50 = 150 and 10 + 5 = 15; the score is replaced with the pushed 65.
		Assert.Equal(new[] { 150, 15, 65 }, new[] { player.soulPower, player.soulStone, award.score });
		Assert.True(tips.GetHasNewMsgFlag(MsgType.TASK_TYPE));
		award.gift1 = award.gift2 = 1;
		// With both gifts marked as taken, the dot goes out.
		Assert.False(tips.GetHasNewMsgFlag(MsgType.TASK_TYPE));

		// an achievement only shows its dot
		Push("onTask", "{'symbol':201,'score':100}");
		// The type 1 task pays nothing and leaves the score as it was.
		Assert.Equal(new[] { 150, 15, 65 }, new[] { player.soulPower, player.soulStone, award.score });
		Assert.True(tips.GetHasNewMsgFlag(MsgType.TASK_ACHIEVEMENT));
		TaskDataManager.GetInstance().ResetTaskFlag();
		Assert.False(tips.GetHasNewMsgFlag(MsgType.TASK_TYPE));
	}

	[Fact]
	public void MailFromTheLoginAndPushesLightsTheMessageDot()
	{
		Config();
		Login("{'playerId':1}", "'mails':[{'mailId':1,'status':1},{'mailId':2,'status':0}]");
		MessageDataManager mail = MessageDataManager.GetInstance();
		// Mail 2, at status 0, lights the dot.
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE));

		// a checked mail replaces its entry; one not held is not added
		mail.setMessage(new Messages { mailId = 2, status = 1 });
		mail.setMessage(new Messages { mailId = 9, status = 0 });
		// With mail 2 now at status 1 and mail 9 not added, no mail is new.
		Assert.False(mail.isNewMessage());
		Assert.Equal(2, mail.getMessageList().Count);
		// setMessageList works the dot out again from the list.
		mail.setMessageList(mail.getMessageList());
		Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE));

		Push("onMail", "{'mailId':3,'status':1}");
		Assert.Equal(1, mail.getMessageByID(3).status);
		Assert.Equal(3, mail.getMessageList().Count);
		// A pushed mail is added and lights the dot whatever its status.
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.MESSAGE_TYPE));
	}

	[Fact]
	public void SplendidActivitiesFollowTheirConfigAndStatusPushes()
	{
		Config();
		// Type 14 is shown with client value 1, type 3 with value 2, type 5 with 0, and type 7
		// ended in 2001. Award tiers: type 14 has id 1 at condition 80 and id 2 at 30; type 3 has
		// id 3 at 10.
		server.SetReply("logic.specialActivityHandler.getSAConfig", Reply("{'openRule':["
			+ "{'type':14,'showclient':1,'showTime':'2000-01-01 00:00:00','endTime':'2999-01-01 00:00:00'},"
			+ "{'type':3,'showclient':2,'showTime':'2000-01-01 00:00:00','endTime':'2999-01-01 00:00:00'},"
			+ "{'type':5,'showclient':0,'showTime':'2000-01-01 00:00:00','endTime':'2999-01-01 00:00:00'},"
			+ "{'type':7,'showclient':1,'showTime':'2000-01-01 00:00:00','endTime':'2001-01-01 00:00:00'}],"
			+ "'award':[{'id':1,'type':14,'condition':80},{'id':2,'type':14,'condition':30},{'id':3,'type':3,'condition':10}]}"));
		Login("{'playerId':1}", "'getSAStatus':[{'type':6,'status':0}]");
		SplendidActivityDataManager sa = SplendidActivityDataManager.GetInstance();
		PlayerDataManager player = PlayerDataManager.GetInstance();
		// the login asks for the config
		Assert.Equal(1, server.WaitFor("logic.specialActivityHandler.getSAConfig").Body.GetProperty("playerId").GetInt32());

		// shown: client types 1 and 2, open now, by type; award tiers by condition
		Assert.Equal(new[] { 3, 14 }, sa.GetSplendidNeedShow(System.DateTime.Now).Select(r => r.type));
		// Tier 2 (30) comes before tier 1 (80).
		Assert.Equal(new[] { 2, 1 }, sa.GetSplendidAwardDataByType(14).Select(a => a.id));

		// the open activities in the config's order, one with no rule dropped; with condition 50, tier 2 (30) can be taken
		sa.SetSplendidInfo(Map<SplendidOpenInfo>("{'time':1,'openItem':[{'type':14,'condition':50,'awardIds':[{'id':1,'status':3}]},"
			+ "{'type':99,'condition':0,'awardIds':[]},{'type':3,'condition':0,'awardIds':[]}]}"));
		Assert.Equal(new[] { 3, 14 }, sa.GetSplendidInfo().openItem.Select(r => r.type));
		// Tier 1 keeps status 3 from the reply; tier 2 is added with status 2 because 50 reaches
		// 30.
		Assert.Equal(new[] { "1 3", "2 2" }, sa.GetSplendidRecordByType(14).awardIds.Select(a => a.id + " " + a.status));
		Assert.True(player.GetSplendidStatus(14));
		// taking tier 2 spends its condition: 20 is below it again
		sa.reduceXianYuLeftNum(14, 2);
		SplendidRecord record = sa.GetSplendidRecordByType(14);
		// 50 − 30 = 20.
		Assert.Equal(20, record.condition);
		sa.UpdateSplendidRecordStatus(record);
		// At 20, tier 2 falls back to status 1.
		Assert.Equal(1, sa.GetSplendidSingleRecord(14, 2).status);

		Push("onSA", "[{'type':14,'status':0},{'type':6,'status':1}]");
		Assert.False(player.GetSplendidStatus(14));
		Assert.True(player.GetSplendidStatus(6));
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.SPLENDID_TYPE));
	}

	[Fact]
	public void FriendPushesShowTheRefusalAndTheDots()
	{
		Config();
		// With no data, Login neither answers getPlayer nor waits for it.
		Login("{'playerId':1}");
		HomeTipsManager home = HomeTipsManager.GetInstance();
		Push("onFriend", "{'status':1}");
		Push("onFriend", "{'status':3}");
		// Status 1 shows no tip; status 3 shows the refusal.
		Assert.Equal(new[] { "拒绝您的添加请求" }, tips);
		Push("onFriendInvite", "true");
		Assert.True(home.GetHasNewMsgFlag(MsgType.FRIEND_TYPE));
		Push("onGiveGift", "0");
		Assert.False(home.GetHasNewMsgFlag(MsgType.FRIEND_RECEIVE_TYPE));
		Push("onGiveGift", "2");
		// A count of 0 leaves the dot off; 2 lights it.
		Assert.True(home.GetHasNewMsgFlag(MsgType.FRIEND_RECEIVE_TYPE));
	}

	[Fact]
	public void FactionKeepsItsIdUntilTheDismissPushOnTheFactionScreen()
	{
		Config();
		Login("{'playerId':1}", "'factionId':7");
		Assert.Equal(7, FactionDataManager.GetInstance().GetFactionData().factionId);

		Push("onFactionMessage", "true");
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FACTION_TIPS));
		Push("onFactionMessage", "false");
		Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.FACTION_TIPS));

		// away from the faction screen (14) the dismissal waits for later
		tips.Clear();
		Push("onRemoveFaction", "{'status':1}");
		Push("onFirePlayer", "{'status':1}");
		Assert.Empty(tips);
		Assert.Equal(7, FactionDataManager.GetInstance().GetFactionData().factionId);
		// Screen 14 is the faction screen.
		SceneSwitch.curUI = 14;
		Push("onFirePlayer", "{'status':1}");
		// The fire push sends the game back to the home screen.
		Assert.Equal(ConfigConst.GameUIConfig.Home, SceneSwitch.curUI);
		SceneSwitch.curUI = 14;
		Push("onRemoveFaction", "{'status':1}");
		Assert.Equal(new[] { "你被移出宗门!", "宗门已经解散!" }, tips);
		// Only the dismissal handled on the faction screen clears the id.
		Assert.Equal(0, FactionDataManager.GetInstance().GetFactionData().factionId);
	}

	[Fact]
	public void WorldBossHpAndActivityBattlesAreKept()
	{
		Config();
		Login("{'playerId':1}");
		ActivityDataManager activity = ActivityDataManager.GetInstance();
		Push("onWorldBossDemage", "{'leftHp':500,'floor':3,'demageHis':[10,20]}");
		// The damage history comes from demageHis.
		Assert.Equal(new[] { 10, 20 }, activity.hpList);
		// a push with no damage list keeps the last one
		Push("onWorldBossDemage", "{'leftHp':400,'floor':3,'demageHis':[]}");
		Assert.Equal(new[] { 400, 10, 20 }, new[] { activity.currentBossHp.leftHp }.Concat(activity.hpList));

		activity.battle = Map<MTZZBattle>("{'flag':1,'process':{'winner':1}}");
		activity.currentActivityId = 5;
		// Battle data is returned only when the flag is 1 and the activity id matches 5.
		Assert.Equal(1, activity.getBattleData(1, 5).winner);
		Assert.Null(activity.getBattleData(0, 5));
		Assert.Null(activity.getBattleData(1, 6));
		activity.battleType = BattleTeam.TeamCamp.OUR_PART;
		// The story value depends on the camp and the boolean; for another activity id it is 0.
		Assert.Equal(new[] { 32, 33, 0 }, new[] { activity.getBattleStory(1, 5, true), activity.getBattleStory(1, 5, false), activity.getBattleStory(1, 6, true) });
		activity.battleType = BattleTeam.TeamCamp.ENEMY;
		Assert.Equal(new[] { 31, 30 }, new[] { activity.getBattleStory(1, 5, true), activity.getBattleStory(1, 5, false) });
	}

	[Fact]
	public void RankingReputationGoesToTheRankDataOrTheProfile()
	{
		Config();
		Login("{'playerId':1}", "'reputation':10");
		RankingListDataManager rank = RankingListDataManager.GetInstance();
		PlayerDataManager player = PlayerDataManager.GetInstance();
		// The login's 10 is held by the rank data or the profile, so the sum is checked.
		Assert.Equal(10, rank.GetMyReputation() + player.GetPlayerInfo().reputation);
		rank.AddMyReputation(30);
		// a new profile from the server keeps the reputation earned
		player.SetPlayerInfo(Map<Player>("{'playerId':1,'reputation':0}"));
		// 10 + 30 = 40 survives a profile reply of 0.
		Assert.Equal(40, player.GetPlayerInfo().reputation);

		rank.myRankData = Map<MyRankData>("{'reputation':100,'times':5,'battleTimes':2}");
		rank.AddMyReputation(20);
		// With rank data set, the 20 goes there (100 + 20 = 120) and the profile keeps 40; 5 − 2 =
		// 3 challenges are left.
		Assert.Equal(new[] { 120, 40, 3 }, new[] { rank.GetMyReputation(), player.GetPlayerInfo().reputation, rank.GetLeftChallengeTime() });
		rank.ChangeMyBattleTimes(5);
		// Five battles use up all five.
		Assert.Equal(0, rank.GetLeftChallengeTime());
	}
}
