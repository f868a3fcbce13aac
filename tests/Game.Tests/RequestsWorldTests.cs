/*
 * Each test makes one world-map, instance, activity, seal, story or tower request through Call,
 * compares the body sent and checks the fields the typed reply maps. Several replies are bare
 * arrays or scalars, so T is a list, bool or class to match. The activity list reply also shows
 * date strings becoming DateTime values.
 */
using System;
using System.Collections.Generic;
using NetManager;
using Xunit;

/// <summary>Requests of the world map, instances, activities, seals, and the tower: message sent, typed reply.</summary>
public class RequestsWorldTests : RequestsTest
{
	string sent;

	[Fact]
	public void EnterActivityDataReq()
	{
		// The reply's time strings are in the form "yyyy-MM-dd HH:mm:ss".
		List<EnterActivityData> list = Call<List<EnterActivityData>>("logic.activityHandler.getActivityList",
			"[{'id':3,'name':'a','openTime':[{'start':'2015-03-01 09:00:00','end':'2015-03-01 12:00:00'}],'updateTime':'2015-03-02 08:30:00'}]",
			cb => new NetManager.EnterActivityDataReq().GetActivityInf(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		EnterActivityData a = Assert.Single(list);
		Assert.Equal(3, a.id);
		// The end string 2015-03-01 12:00:00 becomes a DateTime with the same fields.
		Assert.Equal(new DateTime(2015, 3, 1, 12, 0, 0), a.openTime[0].end);
		Assert.Equal(new DateTime(2015, 3, 2, 8, 30, 0), a.updateTime);
	}

	[Fact]
	public void EnterAreaDataReq()
	{
		List<NodeMapData> nodes = Call<List<NodeMapData>>("logic.instanceHandler.enterArea", "[{'status':2},{'status':0}]",
			cb => NetManager.EnterAreaDataReq.GetInstance().GetAreaInf(7, 4, cb), out sent);
		Assert.Equal("{'playerId':7,'areaSymbol':4}", sent);
		// ConvertAll keeps the reply's order, so statuses 2 and 0 come back in that order.
		Assert.Equal(new[] { 2, 0 }, nodes.ConvertAll(n => n.status));
	}

	[Fact]
	public void EnterWorldDataReq()
	{
		List<AreaListData> areas = Call<List<AreaListData>>("logic.instanceHandler.enterWorld", "[{'symbol':4}]",
			cb => NetManager.EnterWorldDataReq.GetInstance().GetWorldInf(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		// Assert.Single fails unless the reply list holds exactly one area.
		Assert.Equal(4, Assert.Single(areas).symbol);
	}

	[Fact]
	public void FightActivityDataReq()
	{
		List<NodeMapData> nodes = Call<List<NodeMapData>>("logic.activityHandler.getActivityInstances", "[{'status':1}]",
			cb => new NetManager.FightActivityDataReq().GetActivity(7, 3, cb), out sent);
		Assert.Equal("{'playerId':7,'activityId':3}", sent);
		// Unlike most requests here, the class is created with new rather than taken from
		// GetInstance.
		Assert.Equal(1, Assert.Single(nodes).status);
	}

	[Fact]
	public void ActivityDataReq()
	{
		ActivityData a = Call<ActivityData>("logic.activityHandler.getActivityProcess",
			"{'type':2,'consume':{'deityPower':5},'process':{'branch':{'choice1':[{'symbol':11,'dialog':1}]}}}",
			cb => NetManager.ActivityDataReq.GetInstance().GetActivity(7, 3, cb), out sent);
		Assert.Equal("{'playerId':7,'activityId':3}", sent);
		Assert.Equal(5, a.consume.deityPower);
		Assert.Equal(11, a.process.branch.choice1[0].symbol);
	}

	[Fact]
	public void BanDataReq()
	{
		// The seal of an area settles on the ban handler, the seal of an activity on the activity handler.
		AwardfuWen award = Call<AwardfuWen>("logic.banHandler.settleAccountBan", "{'settleAmount':{'prize':3,'finalPrize':6},'soulPower':50}",
			cb => NetManager.BanDataReq.GetInstance().awardBan(7, 4, 2, 3, cb), out sent);
		// The arguments (7, 4, 2, 3) become playerId, areaSymbol, minGameSymbol and level.
		Assert.Equal("{'playerId':7,'areaSymbol':4,'minGameSymbol':2,'level':3}", sent);
		// The nested settleAmount object maps to its own type, so finalPrize 6 is read from it.
		Assert.Equal(6, award.settleAmount.finalPrize);

		Call<AwardfuWen>("logic.activityHandler.settleAccountBan", "{'soulPower':20}",
			cb => NetManager.BanDataReq.GetInstance().awardFuWen(7, 3, 2, true, cb), out sent);
		// The arguments (7, 3, 2, true) become playerId, activityId, banSchedule and isWin.
		Assert.Equal("{'playerId':7,'activityId':3,'banSchedule':2,'isWin':true}", sent);
	}

	[Fact]
	public void PressInstanceDataReq()
	{
		Call<PressInstanceData>("logic.instanceHandler.enterInstance", "{}",
			cb => NetManager.PressInstanceDataReq.GetInstance().GetPressInstanceData(7, 101, cb), out sent);
		// battleType 1 is added to the body without being passed.
		Assert.Equal("{'playerId':7,'instanceSymbol':101,'battleType':1}", sent);
	}

	[Fact]
	public void InstanceOpenPlotDataReq()
	{
		Call<InstanceOpenPlotData>("logic.instanceHandler.getInstanceOpenPlot", "{}",
			cb => NetManager.InstanceOpenPlotDataReq.GetInstance().GetInstanceOpenPlot(7, 101, cb), out sent);
		Assert.Equal("{'playerId':7,'instanceSymbol':101}", sent);
	}

	[Fact]
	public void StoryOver()
	{
		// The reply data is the bare literal true, read with T = bool.
		Assert.True(Call<bool>("logic.instanceHandler.playPlotOver", "true",
			cb => NetManager.StoryOver.GetInstance().SendAreaPlotInfo(7, 1, 4, 101, cb), out sent));
		// The arguments (7, 1, 4, 101) become playerId, state, areaSymbol and instanceSymbol.
		Assert.Equal("{'playerId':7,'state':1,'areaSymbol':4,'instanceSymbol':101}", sent);
	}

	[Fact]
	public void TowerDataReq()
	{
		TowerInfo tower = Call<TowerInfo>("logic.climbTowerHandler.enterTower", "{'currentFloor':3,'maxFloor':9,'leftTime':60}",
			cb => NetManager.TowerDataReq.GetInstance().EnterTower(7, cb), out sent);
		Assert.Equal("{'playerId':7}", sent);
		// Only maxFloor is checked; currentFloor and leftTime are in the reply but not asserted.
		Assert.Equal(9, tower.maxFloor);
	}
}
