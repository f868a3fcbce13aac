using System.Collections.Generic;
using System.IO;
using LitJson;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The game's rules on the config tables and the player's cards: each test loads a config database made
// with SQL as the game loads it, and fills the managers from a login reply as the login does.
public class RulesTests : GameTest
{
	// Until the shared ConfigDb helper lands: writes cardgame_temp.dx (one leading byte) and loads it
	// through SQLiteDataInit and SQLiteDataManager.initDbData.
	static void Db(params string[] sql)
	{
		string file = Path.GetTempFileName();
		using (SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
		{
			c.Open();
			foreach (string s in sql)
			{
				SqliteCommand cmd = c.CreateCommand();
				cmd.CommandText = s;
				cmd.ExecuteNonQuery();
			}
		}
		byte[] db = File.ReadAllBytes(file);
		File.Delete(file);
		byte[] dx = new byte[db.Length + 1];
		db.CopyTo(dx, 1);
		File.WriteAllBytes(Path.Combine(GameUtils.GetDocumentsPath(), SQLiteDataInit.DBEncodeFileName), dx);
		GameObject go = new GameObject("Db");
		go.AddComponent<LocalResourceManager>();
		go.AddComponent<SQLiteDataInit>();
		bool done = false;
		SQLiteDataManager.GetInstance().finishCallback = () => done = true;
		SQLiteDataInit.GetInstance().InitSQLiteData();
		Assert.True(Engine.RunUntil(() => done, 200));
	}

	static string J(string s)
	{
		return s.Replace('\'', '"');
	}

	// The enter reply's player and the getPlayer reply mapped by LitJson as ConnectionManager maps
	// them, then handed to the managers as LoginController.loginSuccess and InitData4Player do.
	static void Login(string player, string data)
	{
		PropDataManager.GetInstance().ClearAll(); // static maps outlive the singletons
		PillDataManager.GetInstance().ClearAll();
		BattleArrayShowDataManager.isShowMySelfBattleArray = true;
		PlayerDataManager.GetInstance().SetPlayerInfo(JsonMapper.ToObject<Player>(J(player)));
		PlayerInfoWhenLogin d = JsonMapper.ToObject<CommonResult<PlayerInfoWhenLogin>>(J("{'code':'200','data':{'pills':[],'orderedBattleArray':[],"
			+ "'cards':[],'sutras':[],'props':[],'fusions':[],'forms':[],'knapsack':{},'taskReward':{},'lingqiSkill':[],'equipLingqiSkill':[]," + data + "}}")).data;
		PillDataManager.GetInstance().SetPillDataList(d.pills);
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(d.orderedBattleArray);
		CardDataManager.GetInstance().SetPackageCards(d.cards);
		CardDataManager.GetInstance().AddExpCardInPackage(d.expCards);
		SutraDataManager.GetInstance().SetPackageSutras(d.sutras);
		PropDataManager.GetInstance().SetPackagProps(d.props);
		FusionDataManager.GetInstance().SetPlayerFusion(d.fusions);
		PlayerDataManager.GetInstance().SetFormArray(d.forms, (int)GlobalConstEnum.FormType.FT_FIGHTFORM);
		PlayerDataManager.GetInstance().SetPackageData(d.knapsack);
		PlayerDataManager.GetInstance().SetTaskAwardData(d.taskReward);
		BattleArrayDataManager.GetInstance().InitBattleArrayData();
		SpriteSkillDataManager.GetInstance().SetSpriteSkill(d.lingqiSkill);
		SpriteSkillDataManager.GetInstance().SetEquipedSpriteSkill(d.equipLingqiSkill);
	}

	static Card MyCard(int cardId)
	{
		return CardDataManager.GetInstance().GetCardById(cardId);
	}

	[Fact]
	public void CardAttributesAddAttrSkillsAndBondsAndMakeFightPower()
	{
		Db("CREATE TABLE cardTemplate(symbol, mark, quality); INSERT INTO cardTemplate VALUES (101,10,3),(201,20,2)",
			"CREATE TABLE Skill(symbol, fightingPower); INSERT INTO Skill VALUES (7001,500)",
			"CREATE TABLE Sutra(symbol, name, part); INSERT INTO Sutra VALUES (300,'剑','1')",
			// attrs 501 (from quality 2) and 503 (1) apply to quality 3; 502 needs 4
			"CREATE TABLE card_attr_add(markId, attr1, quality1, attr2, quality2, attr3, quality3); INSERT INTO card_attr_add VALUES (10,501,2,502,4,503,1)",
			// 501: blood +100‰ and atk +30 on the card; 503: +500‰ of the sutras' atk
			"CREATE TABLE attr_config(attrId, attrKey, attrValue, attrType, addToType); INSERT INTO attr_config VALUES"
				+ " (501,1,100,2,1),(501,2,30,1,1),(502,1,999,1,1),(503,2,500,2,2),(601,3,15,1,1),(602,4,1000,1,1),(603,1,1000,1,1)",
			// bonds: 601 a mark-20 card of quality 2 in the line-up, 602 sutra 301 on the card, 603 quality 5
			"CREATE TABLE card_xian_yuan(mark, attrId_1, attrId_quality_1, attrId_2, attrId_quality_2, attrId_3, attrId_quality_3); INSERT INTO card_xian_yuan VALUES (10,601,1,602,1,603,5)",
			"CREATE TABLE card_xian_yuan_config(attrId, type, quality, mark); INSERT INTO card_xian_yuan_config VALUES (601,1,2,20),(602,3,0,301),(603,1,0,20)");
		Login("{'playerId':1,'level':30}", "'cards':[{'cardId':1,'symbol':101,'mark':10,'quality':3,'blood':1000,'atk':200,'phyDef':100,'magicDef':50,"
			+ "'critRate':10,'critMultiple':1500,'opposeCrit':20,'specialSkill':7001},{'cardId':2,'symbol':201,'mark':20,'quality':2}],"
			+ "'sutras':[{'sutraId':11,'symbol':300,'atk':40,'part':[1]}],'orderedBattleArray':[{'slotNo':1,'cardId':1,'weapon':11},{'slotNo':2,'cardId':2}]");
		Card card = MyCard(1);

		Card all = card.GetAllAttrAppendCard();
		Assert.Equal(new[] { 1100, 250, 115, 50 }, new[] { all.blood, all.atk, all.phyDef, all.magicDef });
		// 1100 + 250 + 115 + 50 + crit 10 + oppose 20 + (1500 - 1200) + skill 500 + 300
		Assert.Equal(2645, card.GetFightPowerAttrAppend());
		Assert.Equal("剑", SutraDataManager.GetInstance().GetSutraById(11).name);

		List<int> valide = new List<int>();
		Assert.Equal(115, card.GetXianYuanAppendCard(valide).phyDef);
		Assert.Equal(new List<int> { ValideType.Valide, ValideType.QualityValide, ValideType.Invalide, ValideType.Valide, ValideType.Valide }, valide);
		// the bonded card below the quality asked for: no bond
		MyCard(2).quality = 1;
		Assert.Equal(100, card.GetXianYuanAppendCard(valide).phyDef);
		Assert.Equal(ValideType.QualityValide, valide[0]);
		// off the line-up: no bond at all
		card.isInBattleArray = 0;
		Assert.Equal(100, card.GetXianYuanAppendCard().phyDef);
	}

	[Fact]
	public void LevelUpAddsTheWasteCardsWorthUpToTheQualitysMaxLevel()
	{
		Db("CREATE TABLE CardUpgradeRule(level, quality3); INSERT INTO CardUpgradeRule VALUES (1,100),(2,200),(3,300),(4,400)",
			"CREATE TABLE CardQualityRule(quality, maxLevel); INSERT INTO CardQualityRule VALUES (3,4)",
			"CREATE TABLE cardTemplate(symbol, quality, baseExp, baseBlood, bloodLength, baseAtk, atkLength, basePhyDef, phyDefLength, baseMagicDef, magicDefLength);"
				+ " INSERT INTO cardTemplate VALUES (101,3,0,100,10,50,5,40,4,30,3),(102,3,50,0,0,0,0,0,0,0,0),(103,3,80,0,0,0,0,0,0,0,0),(104,3,1000,0,0,0,0,0,0,0,0)");
		Login("{'playerId':1,'level':30}", "'cards':[{'cardId':1,'symbol':101,'quality':3,'level':1,'exp':30},{'cardId':2,'symbol':102,'quality':3,'level':2,'exp':30},"
			+ "{'cardId':3,'symbol':103,'quality':3,'level':1},{'cardId':4,'symbol':104,'quality':3,'level':1}]");
		CardLevelUpCalculate calc = CardLevelUpCalculate.GetInstance();
		Card main = MyCard(1);
		int maxLevel = calc.GetMaxLevel(main.quality);
		Assert.Equal(4, maxLevel);

		// card 2: 50 + (100 for level 1 + 30) * 0.6 = 128; card 3: 80
		CardLevelUpCalcateResult r = calc.CalculateCardLevelUp(main, new List<Card> { MyCard(2), MyCard(3) }, maxLevel);
		Assert.Equal(208, r.expGet);
		Assert.Equal(13 + 8, r.expendMp);
		// 30 + 208 = 238: level 2 takes 100, 138 stays below the 200 of level 2
		Assert.Equal(new[] { 2, 138, 110, 55, 44, 33 }, new[] { r.newCard.level, r.newCard.exp, r.newCard.blood, r.newCard.atk, r.newCard.phyDef, r.newCard.magicDef });
		Assert.Equal(new[] { 1, 30 }, new[] { main.level, main.exp });

		// 30 + 1000 passes levels 1-3 (600) and stops at the max level 4 with no experience left
		r = calc.CalculateCardLevelUp(main, new List<Card> { MyCard(4) }, maxLevel);
		Assert.Equal(new[] { 1000, 100, 4, 0, 130 }, new[] { r.expGet, r.expendMp, r.newCard.level, r.newCard.exp, r.newCard.blood });
	}

	[Fact]
	public void EvolutionNeedsLevelSoulPowerPropsAndASpareCardBelowTheTalentsLimit()
	{
		Db("CREATE TABLE cardTemplate(symbol, mark, quality, talent, resourceId, baseBlood, bloodLength); INSERT INTO cardTemplate VALUES"
				+ " (101,10,3,2,0,100,10),(102,10,3,1,0,100,10),(111,10,4,2,1110,300,30)",
			"CREATE TABLE CardEvolutionRule(currentQuality, quality, minLevel, consumeQuality, cardNo, prop, propNo, soulPower); INSERT INTO CardEvolutionRule VALUES (3,4,10,3,1,9001,2,500)",
			"CREATE TABLE CardEvolutionLimite(talent, maxQuality); INSERT INTO CardEvolutionLimite VALUES (2,4),(1,3)");
		Login("{'playerId':1,'level':30,'soulPower':600}", "'cards':[{'cardId':1,'symbol':101,'mark':10,'quality':3,'level':10},"
			+ "{'cardId':5,'symbol':101,'mark':10,'quality':3,'level':1},{'cardId':6,'symbol':101,'mark':10,'quality':3}],"
			+ "'orderedBattleArray':[{'slotNo':1,'cardId':1},{'slotNo':2,'cardId':6}],'props':[{'symbol':9001,'count':2}]");
		Card card = MyCard(1);

		CardEvolveCalculateResult r = CardEvolveCalculalte.GetInstance().CalculateEvolveResult(card);
		EvolveRequire need = r.requirement;
		Assert.Equal(new[] { 3, 1, 10, 9001, 2, 500 }, new[] { need.cardQuality, need.cardNum, need.minLevel, need.prop, need.propNo, need.magicPower });
		// the quality-4 card of the mark at the same level: 300 + 30 * 9
		Assert.Equal(new[] { 111, 4, 1110, 10, 570 }, new[] { r.evolvedCard.symbol, r.evolvedCard.quality, r.evolvedCard.ResourceId, r.evolvedCard.level, r.evolvedCard.blood });
		Assert.Equal(101, card.symbol);

		Assert.True(GameUtils.CheckEvolveEnablement(card));
		card.level = 9;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		card.level = 10;
		PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = 499;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = 500;
		PropDataManager.GetInstance().RemovePropsFromPackage(9001, 1);
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		PropDataManager.GetInstance().AddPackagProps(9001, 1);
		// card 6 is in the line-up: card 5 is the only spare
		MyCard(5).quality = 2;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		MyCard(5).quality = 3;
		Assert.True(GameUtils.CheckEvolveEnablement(card));
		// talent 1 stops at quality 3
		card.symbol = 102;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		// no rule for quality 4
		card.symbol = 111;
		card.quality = 4;
		Assert.Null(CardEvolveCalculalte.GetInstance().CalculateEvolveResult(card).evolvedCard);
		Assert.False(GameUtils.CheckEvolveEnablement(card));
	}

	[Fact]
	public void FusionFlagsShowWhenEnoughPiecesAreHeld()
	{
		Db("CREATE TABLE fusionTemplate(symbol, type, count); INSERT INTO fusionTemplate VALUES (1,1,10),(2,2,5),(3,3,3)");
		Login("{'playerId':1}", "'fusions':[{'symbol':1,'count':9},{'symbol':2,'count':5},{'symbol':3,'count':2}]");
		FusionDataManager fusion = FusionDataManager.GetInstance();
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		Assert.True(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
		Assert.False(tips.GetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE));

		fusion.AddFusionNumber(new List<FusionData> { new FusionData { symbol = 3, count = 1 }, new FusionData { symbol = 4, count = 1 } });
		Assert.True(tips.GetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE));
		Assert.Equal(3, fusion.GetFusionCountBySymbol(3));
		fusion.ReduceFusionNumber(2, 5);
		Assert.Equal(0, fusion.GetFusionCountBySymbol(2));
		Assert.False(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
		fusion.AddFusionNumber(new FusionData { symbol = 1, count = 1 });
		Assert.True(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
	}
}
