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
}
