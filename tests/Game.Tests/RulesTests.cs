/*
 * Checks the game's rules for cards, line-ups, sutras, the package, function opening and config
 * lookups, each against a few SQL rows and a JSON login reply. Each test first builds the tables
 * it needs with ConfigDb.Load, then calls Login. Login resets the prop and pill maps and passes
 * the reply's lists to the managers' setters in the order the login uses. The assertions then read
 * the values the managers and calculators derive from both sources. The managers are shared
 * singletons, so each test sets the state it relies on, and one test restores the line-up flag it
 * changes.
 */
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

// The game's rules on the config tables and the player's cards: each test loads a config database made
// with SQL as the game loads it, and fills the managers from a login reply as the login does.
public class RulesTests : GameTest
{
	/// <summary>
	/// Lets JSON be written inside C# strings with single quotes: every ' becomes ", so no JSON
	/// value here can hold a single quote itself.
	/// </summary>
	static string J(string s)
	{
		return s.Replace('\'', '"');
	}

	// The enter reply's player and the getPlayer reply mapped by LitJson as ConnectionManager maps
	// them, then handed to the managers as LoginController.loginSuccess and InitData4Player do.
	static void Login(string player, string data = null)
	{
		PropDataManager.GetInstance().ClearAll(); // static maps outlive the singletons
		PillDataManager.GetInstance().ClearAll();
		// Showing the player's own line-up is the default. The line-up test switches it off and
		// back on; setting it here keeps a test that stopped midway from affecting the next one.
		BattleArrayShowDataManager.isShowMySelfBattleArray = true;
		PlayerDataManager.GetInstance().SetPlayerInfo(JsonMapper.ToObject<Player>(J(player)));
		// The base reply gives each list an empty value, so the setters below get lists even when
		// a test sends no data. The fields in data come after it, and a repeated key such as
		// 'cards' is expected to replace the empty list. expCards is not in the base, so it holds
		// only what data gives.
		PlayerInfoWhenLogin d = JsonMapper.ToObject<CommonResult<PlayerInfoWhenLogin>>(J("{'code':'200','data':{'pills':[],'orderedBattleArray':[],"
			+ "'cards':[],'sutras':[],'props':[],'fusions':[],'forms':[],'knapsack':{},'taskReward':{},'lingqiSkill':[],'equipLingqiSkill':[]" + (data == null ? "" : "," + data) + "}}")).data;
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
		// Runs after all the package setters, following the order of the login.
		BattleArrayDataManager.GetInstance().InitBattleArrayData();
		SpriteSkillDataManager.GetInstance().SetSpriteSkill(d.lingqiSkill);
		SpriteSkillDataManager.GetInstance().SetEquipedSpriteSkill(d.equipLingqiSkill);
	}

	/// <summary>
	/// Returns the card the manager holds, so tests change its quality or isInBattleArray in place
	/// to switch a rule on or off.
	/// </summary>
	static Card MyCard(int cardId)
	{
		return CardDataManager.GetInstance().GetCardById(cardId);
	}

	/// <summary>
	/// Card 1 (mark 10, quality 3) carries weapon sutra 300 with 40 atk, and card 2 (mark 20,
	/// quality 2) sits in slot 2 of the line-up.
	/// </summary>
	[Fact]
	public void CardAttributesAddAttrSkillsAndBondsAndMakeFightPower()
	{
		ConfigDb.Load("CREATE TABLE cardTemplate(symbol, mark, quality); INSERT INTO cardTemplate VALUES (101,10,3),(201,20,2)",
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

		// blood 1000 + 100‰ from attr 501 = 1100; atk 200 + 30 from 501 + 500‰ of the sutra's 40
		// atk from 503 (20) = 250; phyDef 100 + 15 from bond 601 = 115. magicDef keeps 50 because
		// bond 602 asks for sutra 301 and the weapon is 300.
		Card all = card.GetAllAttrAppendCard();
		Assert.Equal(new[] { 1100, 250, 115, 50 }, new[] { all.blood, all.atk, all.phyDef, all.magicDef });
		// 1100 + 250 + 115 + 50 + crit 10 + oppose 20 + (1500 - 1200) + skill 500 + 300
		Assert.Equal(2645, card.GetFightPowerAttrAppend());

		List<int> valide = new List<int>();
		// Only bond 601 adds to phyDef here. The list passed in gets five entries, which the next
		// line checks.
		Assert.Equal(115, card.GetXianYuanAppendCard(valide).phyDef);
		Assert.Equal(new List<int> { ValideType.Valide, ValideType.QualityValide, ValideType.Invalide, ValideType.Valide, ValideType.Valide }, valide);
		// the bonded card below the quality asked for: no bond
		MyCard(2).quality = 1;
		// The same list is passed again, and its first entry is expected to change, so each call
		// writes the list from its start.
		Assert.Equal(100, card.GetXianYuanAppendCard(valide).phyDef);
		Assert.Equal(ValideType.QualityValide, valide[0]);
		// off the line-up: no bond at all
		card.isInBattleArray = 0;
		Assert.Equal(100, card.GetXianYuanAppendCard().phyDef);
	}

	/// <summary>
	/// The experience a level needs comes from column quality3 of CardUpgradeRule, and the stats
	/// come from the base value plus one length per level above 1.
	/// </summary>
	[Fact]
	public void LevelUpAddsTheWasteCardsWorthUpToTheQualitysMaxLevel()
	{
		ConfigDb.Load("CREATE TABLE CardUpgradeRule(level, quality3); INSERT INTO CardUpgradeRule VALUES (1,100),(2,200),(3,300),(4,400)",
			"CREATE TABLE CardQualityRule(quality, maxLevel); INSERT INTO CardQualityRule VALUES (3,4)",
			"CREATE TABLE cardTemplate(symbol, quality, baseExp, baseBlood, bloodLength, baseAtk, atkLength, basePhyDef, phyDefLength, baseMagicDef, magicDefLength);"
				+ " INSERT INTO cardTemplate VALUES (101,3,0,100,10,50,5,40,4,30,3),(102,3,50,0,0,0,0,0,0,0,0),(103,3,80,0,0,0,0,0,0,0,0),(104,3,1000,0,0,0,0,0,0,0,0)");
		Login("{'playerId':1,'level':30}", "'cards':[{'cardId':1,'symbol':101,'quality':3,'level':1,'exp':30},{'cardId':2,'symbol':102,'quality':3,'level':2,'exp':30},"
			+ "{'cardId':3,'symbol':103,'quality':3,'level':1},{'cardId':4,'symbol':104,'quality':3,'level':1}]");
		CardLevelUpCalculate calc = CardLevelUpCalculate.GetInstance();
		Card main = MyCard(1);
		// The CardQualityRule row for quality 3 caps the card at level 4.
		int maxLevel = calc.GetMaxLevel(main.quality);
		Assert.Equal(4, maxLevel);

		// card 2: 50 + (100 for level 1 + 30) * 0.6 = 128; card 3: 80
		CardLevelUpCalcateResult r = calc.CalculateCardLevelUp(main, new List<Card> { MyCard(2), MyCard(3) }, maxLevel);
		// Card 3 is at level 1 with no exp, so it gives only its baseExp of 80: 128 + 80 = 208.
		Assert.Equal(208, r.expGet);
		Assert.Equal(13 + 8, r.expendMp);
		// 30 + 208 = 238: level 2 takes 100, 138 stays below the 200 of level 2
		Assert.Equal(new[] { 2, 138, 110, 55, 44, 33 }, new[] { r.newCard.level, r.newCard.exp, r.newCard.blood, r.newCard.atk, r.newCard.phyDef, r.newCard.magicDef });
		// Stats at level 2 are blood 100 + 10 = 110, atk 50 + 5, phyDef 40 + 4 and magicDef 30 +
		// 3. The result is a new card: the main card keeps level 1 and 30 exp.
		Assert.Equal(new[] { 1, 30 }, new[] { main.level, main.exp });

		// 30 + 1000 passes levels 1-3 (600) and stops at the max level 4 with no experience left
		r = calc.CalculateCardLevelUp(main, new List<Card> { MyCard(4) }, maxLevel);
		// At level 4 blood is 100 + 10 * 3 = 130. expGet still counts all 1000, though only 570 of
		// the 1030 held are needed to reach the cap.
		Assert.Equal(new[] { 1000, 100, 4, 0, 130 }, new[] { r.expGet, r.expendMp, r.newCard.level, r.newCard.exp, r.newCard.blood });
	}

	/// <summary>
	/// Card 101 has talent 2 and card 102 has talent 1; card 111 is the quality-4 form of mark 10.
	/// The player holds 600 soul power and 2 of prop 9001.
	/// </summary>
	[Fact]
	public void EvolutionNeedsLevelSoulPowerPropsAndASpareCardBelowTheTalentsLimit()
	{
		ConfigDb.Load("CREATE TABLE cardTemplate(symbol, mark, quality, talent, resourceId, baseBlood, bloodLength); INSERT INTO cardTemplate VALUES"
				+ " (101,10,3,2,0,100,10),(102,10,3,1,0,100,10),(111,10,4,2,1110,300,30)",
			"CREATE TABLE CardEvolutionRule(currentQuality, quality, minLevel, consumeQuality, cardNo, prop, propNo, soulPower); INSERT INTO CardEvolutionRule VALUES (3,4,10,3,1,9001,2,500)",
			"CREATE TABLE CardEvolutionLimite(talent, maxQuality); INSERT INTO CardEvolutionLimite VALUES (2,4),(1,3)");
		Login("{'playerId':1,'level':30,'soulPower':600}", "'cards':[{'cardId':1,'symbol':101,'mark':10,'quality':3,'level':10},"
			+ "{'cardId':5,'symbol':101,'mark':10,'quality':3,'level':1},{'cardId':6,'symbol':101,'mark':10,'quality':3}],"
			+ "'orderedBattleArray':[{'slotNo':1,'cardId':1},{'slotNo':2,'cardId':6}],'props':[{'symbol':9001,'count':2}]");
		Card card = MyCard(1);

		// The requirement is copied from the CardEvolutionRule row whose currentQuality equals the
		// card's quality 3. The evolved card is a new object, so the card's symbol is still 101.
		CardEvolveCalculateResult r = CardEvolveCalculalte.GetInstance().CalculateEvolveResult(card);
		EvolveRequire need = r.requirement;
		Assert.Equal(new[] { 3, 1, 10, 9001, 2, 500 }, new[] { need.cardQuality, need.cardNum, need.minLevel, need.prop, need.propNo, need.magicPower });
		// the quality-4 card of the mark at the same level: 300 + 30 * 9
		Assert.Equal(new[] { 111, 4, 1110, 10, 570 }, new[] { r.evolvedCard.symbol, r.evolvedCard.quality, r.evolvedCard.ResourceId, r.evolvedCard.level, r.evolvedCard.blood });
		Assert.Equal(101, card.symbol);

		Assert.True(GameUtils.CheckEvolveEnablement(card));
		// One level below minLevel 10.
		card.level = 9;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		card.level = 10;
		// One below the 500 soul power the rule asks for; the next line restores exactly 500,
		// which is enough.
		PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = 499;
		Assert.False(GameUtils.CheckEvolveEnablement(card));
		PlayerDataManager.GetInstance().GetPlayerInfo().soulPower = 500;
		// Leaves one of the two props the rule asks for; the line after it adds the prop back.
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
		// With no row for quality 4, evolvedCard stays null, and the enablement check fails as
		// well.
		Assert.Null(CardEvolveCalculalte.GetInstance().CalculateEvolveResult(card).evolvedCard);
		Assert.False(GameUtils.CheckEvolveEnablement(card));
	}

	[Fact]
	public void FusionFlagsShowWhenEnoughPiecesAreHeld()
	{
		ConfigDb.Load("CREATE TABLE fusionTemplate(symbol, type, count); INSERT INTO fusionTemplate VALUES (1,1,10),(2,2,5),(3,3,3)");
		Login("{'playerId':1}", "'fusions':[{'symbol':1,'count':9},{'symbol':2,'count':5},{'symbol':3,'count':2}]");
		FusionDataManager fusion = FusionDataManager.GetInstance();
		HomeTipsManager tips = HomeTipsManager.GetInstance();
		// Symbol 2 (type 2) has all 5 pieces it needs, so FUSION_TYPE shows. Symbol 3 (type 3) has
		// 2 of 3, so SPRITE_SNATCH_TYPE does not.
		Assert.True(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
		Assert.False(tips.GetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE));

		fusion.AddFusionNumber(new List<FusionData> { new FusionData { symbol = 3, count = 1 }, new FusionData { symbol = 4, count = 1 } });
		// Symbol 3 now has 3 of 3. Symbol 4 has no template row.
		Assert.True(tips.GetHasNewMsgFlag(MsgType.SPRITE_SNATCH_TYPE));
		Assert.Equal(3, fusion.GetFusionCountBySymbol(3));
		fusion.ReduceFusionNumber(2, 5);
		Assert.Equal(0, fusion.GetFusionCountBySymbol(2));
		// Symbol 2 is at 0 and symbol 1 has 9 of 10. Symbol 3, full but of type 3, does not raise
		// FUSION_TYPE.
		Assert.False(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
		fusion.AddFusionNumber(new FusionData { symbol = 1, count = 1 });
		// Symbol 1 reaches 10 of 10, so type 1 raises the same flag as type 2.
		Assert.True(tips.GetHasNewMsgFlag(MsgType.FUSION_TYPE));
	}

	/// <summary>
	/// Slot 1 holds card 1 with weapon 11, armor 12 and aid card 3; slot 2 holds card 2. Form 1 is
	/// the player's last form, and sprite skill 9101 is learned.
	/// </summary>
	[Fact]
	public void LineUpSumsPillsSutrasAidsSpriteSkillsAndFormation()
	{
		ConfigDb.Load("CREATE TABLE cardTemplate(symbol, mark, quality); INSERT INTO cardTemplate VALUES (101,10,3),(201,20,2),(301,30,2)",
			"CREATE TABLE CardEvolutionRule(currentQuality, quality, maxPillLevel); INSERT INTO CardEvolutionRule VALUES (2,3,2)",
			"CREATE TABLE propsTemplate(symbol, attrKey, attrValue); INSERT INTO propsTemplate VALUES (8001,'1|2','50|5'),(8002,'1','999')",
			"CREATE TABLE constants(ID, fieldValue, fileldValueType); INSERT INTO constants VALUES (24,'30',1)",
			"CREATE TABLE formTemplate(symbol, formType, position1); INSERT INTO formTemplate VALUES (1,0,2)",
			"CREATE TABLE formUpgrade(symbol, level, baseEffect, PE, PEIndex); INSERT INTO formUpgrade VALUES (1,1,71,72,2)",
			"CREATE TABLE Buff(symbol, actionType, changeValue); INSERT INTO Buff VALUES (71,2,10),(72,1,50)",
			"CREATE TABLE Skill(symbol, level, skillType); INSERT INTO Skill VALUES (9101,1,2)",
			"CREATE TABLE lingqiSkill(symbol, blood, atk, phydef, magicdef); INSERT INTO lingqiSkill VALUES (9101,20,2,3,4)",
			"CREATE TABLE Sutra(symbol, name, part); INSERT INTO Sutra VALUES (300,'剑','1'),(310,'甲','2')");
		Login("{'playerId':1,'level':30,'lastForm':1}", "'cards':[{'cardId':1,'symbol':101,'mark':10,'quality':3,'blood':1000,'atk':200,'phyDef':100,'magicDef':50,'critRate':10,'critMultiple':1500,'opposeCrit':20},"
			+ "{'cardId':2,'symbol':201,'mark':20,'quality':2,'blood':800,'atk':80,'critMultiple':1200},{'cardId':3,'symbol':301,'mark':30,'quality':2,'blood':1000,'atk':100,'phyDef':10}],"
			+ "'sutras':[{'sutraId':11,'symbol':300,'blood':100,'atk':40,'critRate':5,'part':[1]},{'sutraId':12,'symbol':310,'phyDef':30,'opposeCrit':4,'part':[2]}],"
			+ "'pills':[{'slotNo':1,'propsSymbol':8001,'level':1},{'slotNo':1,'propsSymbol':8002,'level':3},{'slotNo':2,'propsSymbol':8001,'level':1}],"
			+ "'orderedBattleArray':[{'slotNo':1,'cardId':1,'weapon':11,'armor':12,'help1':3},{'slotNo':2,'cardId':2}],"
			+ "'forms':[{'symbol':1,'type':1,'pos1':1,'pos2':2,'pos3':3,'pos4':4,'pos5':5,'pos6':6,'level':1}],'lingqiSkill':[{'symbol':9101}]");
		BattleArrayShowDataManager show = BattleArrayShowDataManager.GetInstance();
		List<BattleArrayItem> items = show.GetAllBattleArrayItems();

		// slot 1: pill 8001 (8002 is above the max pill level 2 of quality 3), sutras 11 and 12, 30% of
		// aid card 3, sprite skill 9101, formation base buff (atk 10) and PE buff (blood 50: position1 = PEIndex 2)
		BattleArrayPropertySum sum = show.GetPropertySumExceptCard(items[0]);
		// blood: pill 50 + sutra 11 100 + 300 (30% of card 3's 1000) + sprite 20 + PE 50 = 520.
		// atk: pill 5 + 40 + 30 + 2 + base buff 10 = 87. phyDef: 30 + 3 + 3 = 36.
		Assert.Equal(new double[] { 520, 87, 36, 4, 5, 0, 4 }, new double[] { sum.blood, sum.attack, sum.phyDef, sum.magicDef, sum.critRate, sum.critMultiple, sum.opposeCrit });
		sum = show.GetAllPropertySum(items[0]);
		// Card 1's own stats are added: 1000 + 520, 200 + 87, 100 + 36, 50 + 4, crit 10 + 5,
		// multiple 1500, oppose 20 + 4.
		Assert.Equal(new double[] { 1520, 287, 136, 54, 15, 1500, 24 }, new double[] { sum.blood, sum.attack, sum.phyDef, sum.magicDef, sum.critRate, sum.critMultiple, sum.opposeCrit });
		// card: 1000 + 200 + 100 + 50 + 10 + 20 + 300 + 300 = 1980; the rest: 520 + 87 + 36 + 4 + 5 + 4
		Assert.Equal(2636, show.GetFightPower(items[0]));
		// slot 2: pill 8001 (quality 2 has no rule: max pill level 1), sprite skill, base buff only;
		// card 800 + 80 + 300
		Assert.Equal(1180 + 70 + 17 + 3 + 4, show.GetFightPower(items[1]));
		// Sutra 12 is the armor of slot 1, so its owner is card 1.
		Assert.Equal(1, BattleArrayDataManager.GetInstance().GetSutraOwner(12).cardId);

		// another player's line-up (logic.friendHandler.getFriendBattleArray): pills of its slot only,
		// no sprite skill or formation
		FriendBattleArray other = JsonMapper.ToObject<CommonResult<FriendBattleArray>>(J("{'code':'200','data':{'player':{'level':20},"
			+ "'battleArray':[{'slotNo':2,'cardId':52},{'slotNo':1,'cardId':51,'weapon':61}],'cards':[{'cardId':51,'symbol':101,'quality':3,'blood':500,'atk':100,'critMultiple':1200},{'cardId':52}],"
			+ "'sutras':[{'sutraId':61,'symbol':300,'blood':100}],'pills':[{'slotNo':1,'propsSymbol':8001,'level':1},{'slotNo':2,'propsSymbol':8001,'level':1}]}}")).data;
		BattleArrayOtherDataManager.GetInstance().otherInfo = other;
		BattleArrayOtherDataManager.GetInstance().setPlayer(other.player);
		// With the flag off, the show manager's getters read otherInfo and the player set just
		// above.
		BattleArrayShowDataManager.isShowMySelfBattleArray = false;
		Assert.Equal(20, show.GetPlayerLevel());
		Assert.Equal(51, show.GetCardByIndex(0).cardId);
		Assert.Equal("剑", show.GetSutraBySutraId(61).name);
		// 500 + 100 + 300, pill 50 + 5, sutra 100
		Assert.Equal(1055, show.GetFightPower(show.GetBattleArrayItemByCardId(51)));
		// Set back so the managers read the player's own line-up again.
		BattleArrayShowDataManager.isShowMySelfBattleArray = true;
	}

	/// <summary>
	/// Sutra 300 has part 1 only; sutra 320 has parts 1 and 3. Sutra 11 (quality 2) is card 1's
	/// weapon; 13 (quality 3) and 14 (quality 1) are free.
	/// </summary>
	[Fact]
	public void SutrasFillSlotsByPartAndMoveBetweenSlots()
	{
		ConfigDb.Load("CREATE TABLE Sutra(symbol, name, part); INSERT INTO Sutra VALUES (300,'剑','1'),(320,'符','1|3')",
			"CREATE TABLE SutraUpgradeRule(level, playerLevel); INSERT INTO SutraUpgradeRule VALUES (10,20),(12,20),(11,20),(15,30)");
		Login("{'playerId':1,'level':20}", "'cards':[{'cardId':1,'symbol':101}],'orderedBattleArray':[{'slotNo':1,'cardId':1,'weapon':11}],"
			+ "'sutras':[{'sutraId':11,'symbol':300,'quality':2,'part':[1]},{'sutraId':13,'symbol':320,'quality':3,'part':[1,3]},{'sutraId':14,'symbol':320,'quality':1,'part':[1,3]}]");
		SutraDataManager sutras = SutraDataManager.GetInstance();
		BattleArrayDataManager array = BattleArrayDataManager.GetInstance();
		System.Func<List<Sutra>, int[]> ids = list => list.ConvertAll(s => s.sutraId).ToArray();

		Assert.Equal("符", sutras.GetSutraById(13).name);
		// Part-1 sutras ordered by quality from high to low, the equipped one included.
		Assert.Equal(new[] { 13, 11, 14 }, ids(sutras.GetWeapons()));
		// Only the two copies of 320 have part 3.
		Assert.Equal(new[] { 13, 14 }, ids(sutras.GetAssists()));
		Assert.Equal(new[] { 13, 14 }, ids(sutras.GetSutrasExcludeBattleArray(true)));
		Assert.True(array.HasCanEquipSutra(4));
		// No sutra here has part 2.
		Assert.False(array.HasCanEquipSutra(2));

		array.ChangeSutraInBattleArray(sutras.GetSutraById(13), 0, 3);
		array.ChangeSutraInBattleArray(sutras.GetSutraById(14), 0, 4);
		// Both part-3 sutras are now equipped, so none is left for position 3.
		Assert.False(array.HasCanEquipSutra(3));
		// Card 1's sutras follow its positions: weapon, then positions 3 and 4.
		Assert.Equal(new[] { 11, 13, 14 }, ids(array.GetSutraByCard(1)));
		// 13 moves to the weapon slot: 11 comes off, slot 3 empties
		array.ChangeSutraInBattleArray(sutras.GetSutraById(13), 0, 1);
		BattleArrayItem item = array.GetBattleArrayItemByIndex(0);
		Assert.Equal(new[] { 13, 0, 14 }, new[] { item.weapon, item.assist1, item.assist2 });
		Assert.False(sutras.GetSutraById(11).isInBattleArray);
		Assert.Equal(1, array.GetSutraOwner(13).cardId);
		Assert.Null(array.GetSutraPosInBattleArray(11));

		// the highest sutra level a player level allows
		Assert.Equal(12, SQLiteDataManager.GetInstance().getSutraMaxUpgradeInfo(20).level);
	}

	/// <summary>
	/// The package holds 10 card grids, 5 sutra grids and 10 prop grids. Exp cards stack by 10, and
	/// prop 8001 stacks by 10.
	/// </summary>
	[Fact]
	public void PackageGridsCountStacksOfPropsAndExpCards()
	{
		ConfigDb.Load("CREATE TABLE propsTemplate(symbol, type, allowSell, superposition); INSERT INTO propsTemplate VALUES (8001,1,1,10),(8002,2,0,0)",
			"CREATE TABLE cardTemplate(symbol, vocation, superposition); INSERT INTO cardTemplate VALUES (101,1,1),(401,5,10)",
			"CREATE TABLE Sutra(symbol, name); INSERT INTO Sutra VALUES (300,'剑')");
		Login("{'playerId':1}", "'knapsack':{'cardTotal':10,'sutraTotal':5,'propsTotal':10},'props':[{'symbol':8001,'count':25},{'symbol':8002,'count':3}],"
			+ "'cards':[{'cardId':1,'symbol':101}],'expCards':[{'symbol':401,'count':25}],'sutras':[{'sutraId':11,'symbol':300}]");
		PlayerDataManager player = PlayerDataManager.GetInstance();
		PropDataManager props = PropDataManager.GetInstance();

		// cards: 1 + 25 exp cards in stacks of 10 (3); sutras: 1; props: 25 in stacks of 10 (3) + 1 unstacked
		Assert.Equal(new[] { 6, 4, 6 }, new[] { player.getLeftSpaceInPackage(1), player.getLeftSpaceInPackage(2), player.getLeftSpaceInPackage(3) });
		CardDataManager.GetInstance().AddExpCardInPackage(new ExpCardData(401, 6));
		// 31 exp cards need 4 stacks of 10, one more grid than 25 did.
		Assert.Equal(5, player.getLeftSpaceInPackage(1));

		// soul power (24001) is no prop
		props.AddPackagProps(new List<PropData> { new PropData { symbol = 24001, count = 100 }, new PropData { symbol = 8001, count = 5 } });
		Assert.Equal(new[] { 30, 0 }, new[] { props.GetPropTotalNumberBySymbol(8001), props.GetPropTotalNumberBySymbol(24001) });
		// 30 of prop 8001 still fit in 3 stacks of 10, so 6 grids stay free.
		Assert.Equal(6, player.getLeftSpaceInPackage(3));
		props.RemovePropsFromPackage(8002, 3);
		// Removing the whole count removes the entry, so the lookup finds nothing.
		Assert.Null(props.FindPropInPackage(8002));
		Assert.Equal(7, player.getLeftSpaceInPackage(3));
		Assert.True(props.HasCanUseProp());
		// 8001 is the only prop left, and its allowSell is 1.
		Assert.Equal(8001, props.GetPackagePropsCanSell().Single().symbol);
	}

	/// <summary>
	/// Function 1 opens at level 10, 3 at 12 and 27 at 15. The player logs in at level 10.
	/// </summary>
	[Fact]
	public void LevelUpOpensTheFunctionsOfTheNewLevel()
	{
		ConfigDb.Load("CREATE TABLE FunctionLevel(symbol, openLevel); INSERT INTO FunctionLevel VALUES (1,10),(3,12),(27,15)");
		Login("{'playerId':1,'level':10}");
		FunctionOpenMngr functions = FunctionOpenMngr.GetInstance();
		Assert.True(GameUtils.checkShowTips(OpenFunConstant.CARD_EVOLUTION));
		Assert.False(GameUtils.checkShowTips(OpenFunConstant.SIGN_IN));
		// Function 1 is already open at login, but its state is expected to stay false until a
		// level-up opens it.
		Assert.False(functions.GetFunctionState(OpenFunConstant.CARD_EVOLUTION));

		// level 12 opens sign-in (3): its dot shows
		PlayerDataManager.GetInstance().updatePlayerInfo(new Player { level = 12 });
		Assert.True(functions.GetFunctionState(OpenFunConstant.SIGN_IN));
		Assert.False(functions.GetFunctionState(OpenFunConstant.CARD_EVOLUTION));
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.SIGN_TYPE));
		// Level 13 opens nothing. The sign-in state and its dot both clear, so only the latest
		// level-up counts.
		PlayerDataManager.GetInstance().updatePlayerInfo(new Player { level = 13 });
		Assert.False(functions.GetFunctionState(OpenFunConstant.SIGN_IN));
		Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.SIGN_TYPE));
	}

	/// <summary>
	/// VIP 0 allows 2 uses a day. Each use costs the costRule price for its number, and the player
	/// has 15 stones and one use already spent.
	/// </summary>
	[Fact]
	public void MidasTouchCostsFollowTheUsesOfTheDay()
	{
		PersistentRoot.StartScene();
		ConfigDb.Load("CREATE TABLE costRule(times, midasTouch); INSERT INTO costRule VALUES (1,10),(2,20),(3,40)",
			"CREATE TABLE vipRule(level, midasTimes); INSERT INTO vipRule VALUES (0,2),(1,3)");
		Login("{'playerId':1,'level':30,'vipLevel':0,'soulStone':15}", "'taskReward':{'midasTimes':1}");
		MidasTouchController.GetInstance().PopUpMidasWindow();
		Engine.Step();
		MidasTouchComponent midas = Object.FindObjectOfType<MidasTouchComponent>();
		// one of 2 used; the second costs 20 stones; silver 20000 + 30 * 100
		Assert.Equal(new[] { "（今日可用1/2）", "20", "23000" }, new[] { midas.remainLabel.text, midas.stoneLabel.text, midas.moneyLabel.text });

		GameObject button = midas.midasButton.gameObject;
		// 15 stones are below the cost of 20, so the click is expected to add a second masked
		// popup.
		Click(button);
		Assert.Equal(2, PublicGameObject.publicGameObj.GetComponentsInChildren<MaskPanel>(true).Length); // the stone recharge window
		// Both daily uses of VIP 0 are now spent, so the next click shows the shortage tip.
		PlayerDataManager.GetInstance().GetTaskAwardData().midasTimes = 2;
		Click(button);
		Engine.Step();
		Assert.Equal("次数不足！", PublicGameObject.publicGameObj.GetComponentsInChildren<MsgTipsItem>(true).Single().label.text);
	}

	[Fact]
	public void ConstantsGiveLevelGifts()
	{
		// Constant 21 pairs gift levels 10 and 20 with a value each. Constant 30 is an int array.
		ConfigDb.Load("CREATE TABLE constants(ID, fieldValue, fileldValueType); INSERT INTO constants VALUES (21,'10_1|20_2',4),(30,'1|2|3',3)");
		Login("{'playerId':1,'level':15}");
		PlayerDataManager player = PlayerDataManager.GetInstance();
		Assert.Equal(new[] { 1, 2, 3 }, SQLiteDataManager.GetInstance().GetConstInts(30, ConstType.IntArrayType));

		// no gift to take: the next gift level above 15 is 20, and past the last it stays 20
		player.SetLevelGfitStatus(0);
		Assert.Equal(new[] { 20, 0 }, new[] { player.levelGiveGift.type, player.levelGiveGift.status });
		player.GetPlayerInfo().level = 25;
		player.SetLevelGfitStatus(0);
		Assert.Equal(20, player.levelGiveGift.type);
		// Passing gift level 10 sets it as the type, with status 1.
		player.SetLevelGfitStatus(10);
		Assert.Equal(new[] { 10, 1 }, new[] { player.levelGiveGift.type, player.levelGiveGift.status });
	}

	[Fact]
	public void RankAwardsPlotsNamesAndKeyWordsComeFromTheirTables()
	{
		// Load returns the loaded database, so the lookups below go straight to it.
		SQLiteDataManager db = ConfigDb.Load("CREATE TABLE pvpRankRule(lowRank, highRank, reputation); INSERT INTO pvpRankRule VALUES (10,1,100),(20,11,50)",
			"CREATE TABLE Plot(symbol, ploatAtomSymbol, sequence); INSERT INTO Plot VALUES (5,52,2),(5,51,1),(5,59,3),(6,61,1)",
			"CREATE TABLE plotAtom(symbol, name); INSERT INTO plotAtom VALUES (51,'a'),(52,'b'),(61,'c')",
			"CREATE TABLE KeyWordsFilter(symbol, keyWords); INSERT INTO KeyWordsFilter VALUES (1,'坏')",
			"CREATE TABLE NameLib(symbol, lastName, firstName); INSERT INTO NameLib VALUES (1,'李','白')",
			"CREATE TABLE Novel(novelId, name); INSERT INTO Novel VALUES (3,'书')",
			"CREATE TABLE CardLevelRule(symbol, level, name); INSERT INTO CardLevelRule VALUES (1,2,'筑基')",
			"CREATE TABLE QualityMaxLimit(quality, skillMaxLevel, sutraRefineLevel); INSERT INTO QualityMaxLimit VALUES (3,5,6)");

		// bands 1-10 and 11-20
		System.Func<int, int> award = rank => db.GetRankingAwardData(rank) == null ? -1 : db.GetRankingAwardData(rank).reputation;
		// -1 marks a rank with no band. Both ends of a band count, and ranks 0 and 21 fall outside
		// both rows.
		Assert.Equal(new[] { -1, 100, 100, 50, 50, -1 }, new[] { award(0), award(1), award(10), award(11), award(20), award(21) });
		// plot 5 in sequence order; atom 59 is missing
		Assert.Equal(new[] { "a", "b" }, db.getStoryItems(5).ConvertAll(item => item.name).ToArray());
		Assert.Equal("坏", db.GetKeyWords(1).keyWords);
		// The name is stored as two parts and read back separately.
		Assert.Equal("李白", db.GetNameLib(1).lastName + db.GetNameLib(1).firstName);
		Assert.Equal("书", db.GetNovelName(3));
		Assert.Equal("筑基", db.GetCardStateName(2));
		Assert.Equal(5, db.GetQualityMaxLimit(3).skillMaxLevel);
	}
}
