/*
 * Holds the player's state sent at login: counters and status flags, the owned cards, sutras,
 * props, fusions, forms, pills and skills, the package capacities, mails and chat. It has no logic
 * of its own and only carries the data. System is needed here for the openServerDate DateTime.
 */
using System;
using System.Collections.Generic;

// Reply of logic.playerHandler.getPlayer, read field by field by LoginController.InitData4Player.
public class PlayerInfoWhenLogin
{
	public PlayerInfoWhenLogin ()
	{
	}

	public int eliteResetTimes;
	public int HSDTimes;
	public int soulForceTimes;
	public int freeDrawTime;
	public int vipGiftStatus;
	public int signStatus;
	public List<SplendidStatus> getSAStatus;
	public int towerGiftStatus;
	public int levelGiveGift;
	public List<int> onlineGift;
	public List<PillData> pills;
	public List<BattleArrayItem> orderedBattleArray;
	public List<Card> cards;
	public List<ExpCardData> expCards;
	public List<Sutra> sutras;
	public List<PropData> props;
	public List<FusionData> fusions;
	public Form[] forms;
	/// <summary>
	/// The package capacities arrive as PackageData: cardTotal, sutraTotal and propsTotal.
	/// </summary>
	public PackageData knapsack;
	public TaskAwardData taskReward;
	public int factionId;
	public int hasInvitee;
	public int hasFactionTips;
	public int hasNewFightReport;
	public List<Skill> lingqiSkill;
	public List<int> equipLingqiSkill;
	public int getHasGift;
	public int contribute;
	public int reputation;
	public int monthCardLeftDay;
	public DateTime openServerDate;
	public List<ChatData> chatInfo;
	public int starGiftStatus;
	/// <summary>
	/// Each mail is a Messages entry, and its status is 0 while it is unread.
	/// </summary>
	public List<Messages> mails;
	public int activityStatus;
}
