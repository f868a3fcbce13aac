/*
 * Plays whole battles on the stub engine and checks what they leave behind. StartGame lays down
 * the assets, config tables and first-scene objects, and LoadBattle then loads the battle level
 * and returns its BattleController. Each battle test feeds InitBattle with JSON player cards,
 * monster waves and one BattleData per wave. BattleFsms.RunToResult then steps frames, answers the
 * FSM events until the result banner's event appears, and returns that event. The tests then check
 * the skill effects played, the HP bars, the death flags and the award totals, while the demo test
 * gets its three data sets from files and a scene switch instead.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	// Our cards (camp 1) in slots 1 and 2; monsters (camp 2) of two waves.
	const string PlayerCards = "[{'cardId':1,'playerId':7,'symbol':1001,'blood':1000,'surplusBlood':1000,'slotNo':1},{'cardId':2,'playerId':7,'symbol':1002,'blood':800,'surplusBlood':800,'slotNo':2}]";
	/// <summary>
	/// Two waves: wave 1 holds monster 101 in slot 1, and wave 2 holds monsters 201 and 202 in
	/// slots 1 and 2, the camp 2 slots that Wave1 and Wave2 name.
	/// </summary>
	const string Waves = "[{'cards':[{'monsterId':101,'symbol':2001,'blood':500,'slotNo':1}]},{'cards':[{'monsterId':201,'blood':600,'slotNo':1},{'monsterId':202,'blood':400,'slotNo':2}]}]";
	// Wave 1: our slot 1 hits the monster (skill 11), it hits our slot 2 (12), our slot 2 kills it (14) and it drops card 55 and sutra 8001.
	const string Wave1 = "{'winner':1,'battleProcedure':[{'arr':[" +
		"{'attacker':[{'camp':1,'slot':1}],'attackSkill':11,'objects':[{'camp':2,'slot':1,'blood':500,'bloodChange':-200,'surplusBlood':300}]}," +
		"{'attacker':[{'camp':2,'slot':1}],'attackSkill':12,'objects':[{'camp':1,'slot':2,'blood':800,'bloodChange':-300,'surplusBlood':500}]}]}," +
		"{'arr':[{'attacker':[{'camp':1,'slot':2}],'attackSkill':14,'objects':[{'camp':2,'slot':1,'blood':500,'bloodChange':-300,'surplusBlood':0," +
		"'dropCards':[7001],'dropSutras':[8001],'soulStone':5,'soulPower':50,'exp':30}]}]}]," +
		"'settleAccounts':{'cards':[{'cardId':55,'symbol':3001,'dropSymbol':7001}],'sutras':[{'sutraId':9,'symbol':8001}]}}";
	// Wave 2: one AOE (skill 13) kills both monsters: card 56 and prop 24001 x100 from one, exp card 5001 and fusion 6001 x3 from the other.
	const string Wave2 = "{'winner':1,'battleProcedure':[{'arr':[{'attacker':[{'camp':1,'slot':1}],'attackSkill':13,'objects':[" +
		"{'camp':2,'slot':1,'blood':600,'bloodChange':-600,'surplusBlood':0,'dropCards':[7002],'dropProps':[24001],'soulStone':3,'exp':20}," +
		"{'camp':2,'slot':2,'blood':400,'bloodChange':-400,'surplusBlood':0,'dropCards':[5001],'dropFusions':[6001],'soulPower':70,'exp':40}]}]}]," +
		"'settleAccounts':{'cards':[{'cardId':56,'symbol':3002,'dropSymbol':7002}],'expCards':[{'symbol':5001,'count':1}],'props':[{'symbol':24001,'count':100}],'fusions':[{'symbol':6001,'count':3}]}," +
		"'sumSettleAccounts':{'cards':[{'cardId':55,'symbol':3001},{'cardId':56,'symbol':3002}],'exp':90}}";

	/// <summary>
	/// xUnit builds a new class instance for each test, so playedAE and the handled-event counts
	/// start empty in every test.
	/// </summary>
	readonly BattleFsms fsms = new BattleFsms();

	static T Json<T>(string json)
	{
		// The constants use single quotes so they need no escaping, and every ' becomes " before
		// LitJson parses, so no value in them may hold an apostrophe.
		return JsonMapper.ToObject<T>(json.Replace('\'', '"'));
	}

	/// <summary>
	/// The battle's assets and config tables, and what the first scene leaves: the persistent root, DownLoadMananger and LocalResourceManager.
	/// </summary>
	void StartGame()
	{
		// Both battle tests that load a level and the demo test call this before any scene loads,
		// so the assets and tables are in place first.
		BattleFsms.Assets();
		ConfigDb.Load(BattleFsms.Tables);
		PersistentRoot.Make();
		new GameObject("DownLoadMananger").AddComponent<DownLoadMananger>();
		FirstScene.RegisterScenes();
	}

	BattleController LoadBattle()
	{
		StartGame();
		SceneSwitch.curUI = ConfigConst.GameUIConfig.Battle;
		Application.LoadLevel(FirstScene.BATTLE_LEVEL);
		// One frame lets the level load take effect before the controller is looked up.
		Engine.Step();
		return Object.FindObjectOfType<BattleController>();
	}

	static float Hp(BattleTeam team, int child)
	{
		// The bar's x scale is the card's remaining share of its blood, so 500 left of 800 gives
		// 0.625.
		return team.transform.GetChild(child).FindChild("CardPrefabContent").FindChild("CardContainer").FindChild("hp_bar").localScale.x;
	}

	void AssertDropsTotalled()
	{
		BattleAwardManager award = BattleAwardManager.GetInstance();
		Assert.Equal(new[] { 55, 56 }, award.GetCardList().Select(c => c.cardId));
		Assert.Equal("5001x1", string.Join(",", award.GetExpCardList().Select(c => c.symbol + "x" + c.count)));
		Assert.Equal(new[] { 9 }, award.GetSutraList().Select(s => s.sutraId));
		Assert.Equal("24001x100", string.Join(",", award.GetPropList().Select(p => p.symbol + "x" + p.count)));
		Assert.Equal("6001x3", string.Join(",", award.GetFusionList().Select(f => f.symbol + "x" + f.count)));
		// 5 comes from the wave 1 kill, and 3 from wave 2's first monster.
		Assert.Equal(5 + 3, award.GetMagicStone());
		Assert.Equal(50 + 70, award.GetMagicPower());
		// 30 + 20 + 40 = 90, which matches the exp in Wave2's sumSettleAccounts.
		Assert.Equal(30 + 20 + 40, award.GetExpIcnCount());
		// At the end the battle's totals go to the package.
		Assert.NotNull(CardDataManager.GetInstance().FindCardInPackage(56));
	}

	[Fact]
	public void WonTwoWaveBattlePlaysEveryAttackAndTotalsTheDrops()
	{
		BattleController battle = LoadBattle();
		BattleData wave1 = Json<BattleData>(Wave1), wave2 = Json<BattleData>(Wave2);
		// Battle records pair with the waves in list order: wave1 for the first wave and wave2 for
		// the second.
		battle.InitBattle(1, Json<List<Card>>(PlayerCards), Json<List<DuplicateMonsterData>>(Waves), new List<BattleData> { wave1, wave2 });

		Assert.Equal("ShowWinAnim", fsms.RunToResult(battle));
		// Effects follow the procedure order across the waves: 11, 12 and 14 in wave 1, then 13
		// once, although that AOE hits two monsters.
		Assert.Equal(new[] { "AE_11(Clone)", "AE_12(Clone)", "AE_14(Clone)", "AE_13(Clone)" }, fsms.playedAE);
		// One wave-counter animation per wave, and the second, last wave sends the boss event.
		Assert.Equal(new[] { "PlayMonsterBatchNum", "PlayBossBatchNum" }, battle.battleGroundNum.battleGroundAnimFSM.sentEvents);
		// Our slot 2 was hit to 500 of 800; the monsters of both waves died.
		Assert.Equal(0.625f, Hp(battle.ourTeam, 1));
		// Our slot 1 card is never hit and keeps a full bar.
		Assert.Equal(1f, Hp(battle.ourTeam, 0));
		// This target is our slot 2 card, which survives at 500.
		Assert.False(wave1.battleProcedure[0].arr[1].objects[0].battleCard.isDeath);
		// This is wave 1's monster, brought to 0 by skill 14.
		Assert.True(wave1.battleProcedure[1].arr[0].objects[0].battleCard.isDeath);
		Assert.All(wave2.battleProcedure[0].arr[0].objects, t => Assert.True(t.battleCard.isDeath));
		AssertDropsTotalled();
	}

	[Fact]
	public void LostBattleEndsInFailure()
	{
		BattleController battle = LoadBattle();
		BattleData lost = Json<BattleData>("{'winner':2,'battleProcedure':[{'arr':[{'attacker':[{'camp':2,'slot':1}],'attackSkill':12," +
			"'objects':[{'camp':1,'slot':1,'blood':1000,'bloodChange':-1000,'surplusBlood':0}]}]}]}");
		// A single monster with 2000 blood, and the only record names camp 2 as winner.
		battle.InitBattle(1, Json<List<Card>>(PlayerCards), Json<List<DuplicateMonsterData>>("[{'cards':[{'monsterId':301,'blood':2000,'slotNo':1}]}]"),
			new List<BattleData> { lost });

		Assert.Equal("ShowFailureAnim", fsms.RunToResult(battle));
		Assert.Equal(new[] { "AE_12(Clone)" }, fsms.playedAE);
		Assert.True(lost.battleProcedure[0].arr[0].objects[0].battleCard.isDeath);
		// 0 of 1000 blood left gives an empty bar.
		Assert.Equal(0f, Hp(battle.ourTeam, 0));
		// A lost battle awards no cards.
		Assert.Empty(BattleAwardManager.GetInstance().GetCardList());
	}

	[Fact]
	public void SkipSettlesEachWaveAtOnce()
	{
		BattleController battle = LoadBattle();
		battle.InitBattle(1, Json<List<Card>>(PlayerCards), Json<List<DuplicateMonsterData>>(Waves),
			new List<BattleData> { Json<BattleData>(Wave1), Json<BattleData>(Wave2) });
		// Skip is clicked before a single frame has run.
		Click(battle.skipBtn);

		Assert.Equal("ShowWinAnim", fsms.RunToResult(battle));
		// Skipping plays no skill effect, yet the award totals come out the same as in the played
		// battle.
		Assert.Empty(fsms.playedAE);
		AssertDropsTotalled();
	}

	[Fact]
	public void BattleDemoPlaysFromItsThreeFiles()
	{
		StartGame();
		// These statics persist between tests in one process, so clearing them makes the wait
		// below see only what this test loads.
		BattleDemoManager.battleData = BattleDemoManager.battleMonstData = BattleDemoManager.battlePlayerData = null;
		Directory.CreateDirectory(Path.Combine(Engine.streamingAssetsPath, "AssetBundle"));
		File.WriteAllText(Path.Combine(Engine.streamingAssetsPath, "AssetBundle", "BundleConfig.txt"), "[]");
		string demo = Directory.CreateDirectory(Path.Combine(Engine.persistentDataPath, "BattleDemo")).FullName;
		File.WriteAllText(Path.Combine(demo, "BattleDemoPlayerData.txt"), BattleFsms.DemoPlayer);
		File.WriteAllText(Path.Combine(demo, "BattleDemoMonsterData.txt"), BattleFsms.DemoMonsters);
		File.WriteAllText(Path.Combine(demo, "BattleDemoBattleData.txt"), BattleFsms.DemoBattle);

		LocalResourceManager.GetInstance().LoadedDocumentRes();
		// 60 is the limit passed to RunUntil; all three demo data sets must be filled before the
		// scene switch.
		Engine.RunUntil(() => BattleDemoManager.battleData != null && BattleDemoManager.battleMonstData != null && BattleDemoManager.battlePlayerData != null, 60);
		SceneSwitch.GetInstance().toBattleDemo();
		// The controller is looked up only once the demo level has loaded.
		Engine.RunUntil(() => Application.loadedLevelName == SceneSwitch.BATTLE_DEMO_LEVEL, 60);
		BattleController battle = Object.FindObjectOfType<BattleController>();

		Assert.Equal("ShowWinAnim", fsms.RunToResult(battle));
		Assert.Equal(new[] { "AE_11(Clone)" }, fsms.playedAE);
		// 4 is the soulStone of the demo's single kill.
		Assert.Equal(4, BattleAwardManager.GetInstance().GetMagicStone());
	}
}
