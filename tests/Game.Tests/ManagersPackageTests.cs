/*
 * Logs in with a config database holding only the template rows each case needs and a getPlayer
 * reply carrying that case's lists. It then calls the package, line-up, fusion, sprite-skill,
 * market, tower and duplicate managers directly and checks what they hold, how they order it and
 * what they count. Each case builds its data through Config and Login, so the managers start from
 * that login reply alone; the duplicate case sets its list without logging in.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// What the package, line-up and shop managers keep from the login reply and later replies, and how
// they sort and count it.
public class ManagersPackageTests : ManagersTest
{
	/// <summary>
	/// Card template rows shared by three cases; 401 is the symbol the expCards entries refer to,
	/// and the only row with a superposition above 1.
	/// </summary>
	const string Cards = "CREATE TABLE cardTemplate(symbol, name, vocation, superposition); INSERT INTO cardTemplate VALUES "
		+ "(101,'甲',1,1),(102,'乙',1,1),(103,'丙',1,1),(104,'丁',1,1),(401,'经验',5,10)";

	/// <summary>
	/// Ids keep the manager's order, so each assertion checks order as well as membership.
	/// </summary>
	static int[] Ids(IEnumerable<Card> cards) { return cards.Select(c => c.cardId).ToArray(); }

	[Fact]
	public void CardsSortAndStackAsTheRepliesChangeThem()
	{
		Config(Cards);
		// Card 1 (quality 3, level 5) sits in line-up slot 1, card 2 has quality 5, card 3 has
		// quality 3 and level 9, and twelve experience cards of 401 arrive as one stack.
		Login("{'playerId':1}", "'cards':[{'cardId':1,'symbol':101,'quality':3,'level':5,'mark':10},{'cardId':2,'symbol':102,'quality':5,'level':1,'mark':20},"
			+ "{'cardId':3,'symbol':103,'quality':3,'level':9,'mark':30}],'orderedBattleArray':[{'slotNo':1,'cardId':1}],'expCards':[{'symbol':401,'count':12}]");
		CardDataManager cards = CardDataManager.GetInstance();
		// the line-up first, then quality, level; experience cards (one stack, id 0) last
		Assert.Equal(new[] { 1, 2, 3, 0 }, Ids(cards.GetPackageCardsByDescend()));
		// With false the line-up card 1 is dropped and the order reads 0, 3, 2: the experience
		// stack first, then card 3 (quality 3) before card 2 (quality 5).
		Assert.Equal(new[] { 0, 3, 2 }, Ids(cards.GetCardsExcludeBattleArray(false)));

		// Card 4 shares symbol 101 with card 1, so the pile count for 101 becomes 2.
		cards.AddCardsInPackage(Map<List<Card>>("[{'cardId':4,'symbol':101,'quality':3,'level':1,'mark':10}]"));
		Assert.Equal(2, cards.PileCardsInfo[101]);
		// a card of a line-up card's mark is left out, unless that mark is asked for
		Assert.Equal(new[] { 2, 3, 0 }, Ids(cards.GetCardsExcludeBattleArrayByMark(true)));
		// Card 4 has mark 10, the same as line-up card 1, so it shows only when mark 10 is passed.
		Assert.Equal(new[] { 2, 3, 4, 0 }, Ids(cards.GetCardsExcludeBattleArrayByMark(true, 10)));

		// Stack arithmetic: 12 − 5 = 7, then + 3 = 10, and removing those 10 empties the stack so
		// GetCardBySymbol returns null.
		cards.RemoveExpCardFromPackage(new ExpCardData(401, 5));
		cards.AddExpCardInPackage(new ExpCardData(401, 3));
		Assert.Equal(10, cards.GetCardBySymbol(401).count);
		cards.RemoveExpCardFromPackage(new ExpCardData(401, 10));
		Assert.Null(cards.GetCardBySymbol(401));

		// SetCardInPackage overwrites card 3 with quality 4 and level 10. Removing card 2 drops
		// the last card of symbol 102, so its pile entry goes too.
		cards.SetCardInPackage(Map<Card>("{'cardId':3,'symbol':103,'quality':4,'level':10}"));
		cards.RemoveCardsFromPackage(new List<Card> { cards.GetCardById(2) });
		// Card 1 leads as the line-up card, then card 3 and card 4; the experience stack is gone,
		// so no 0 follows.
		Assert.Equal(new[] { 1, 3, 4 }, Ids(cards.GetPackageCardsByDescend()));
		Assert.Equal(10, cards.GetCardById(3).level);
		Assert.False(cards.PileCardsInfo.ContainsKey(102));

		// a reply of two of one card puts two cards of one each in the bag
		cards.AddCardsInPackage(Map<List<Card>>("[{'cardId':5,'symbol':104,'count':2}]"));
		Assert.Equal(new[] { 1, 1 }, cards.GetPackageCards().Where(c => c.symbol == 104).Select(c => c.count));
		// Five grid places: cards 1, 3 and 4 plus the two single cards of 104.
		Assert.Equal(5, cards.GetCardGrid());
	}

	[Fact]
	public void PropsStackBySymbol()
	{
		// 8001 stacks to 10, 8002 is the only row of type 7, and 31001 is the draw prize.
		Config("CREATE TABLE propsTemplate(symbol, type, superposition); INSERT INTO propsTemplate VALUES (8001,1,10),(8002,7,0),(31001,2,10)");
		Login("{'playerId':1}", "'props':[{'symbol':8001,'count':4},{'symbol':8001,'count':3},{'symbol':8002,'count':1}]");
		PropDataManager props = PropDataManager.GetInstance();
		// The two 8001 entries, 4 and 3, merge into one stack of 7 beside the single 8002.
		Assert.Equal(new[] { 7, 1 }, props.GetPackageProps().Select(p => p.count));
		// Only 8002, the type 7 row, is returned as a sprite-skill prop.
		Assert.Equal(8002, props.GetPackagePropsSpriteSkill().Single().symbol);
		// a prize of a card draw (31001)
		Assert.False(props.CanGetCard());
		props.AddPackagProps(31001, 1);
		Assert.True(props.CanGetCard());
		props.AddPackagProps(new PropData { symbol = 8001, count = 2 });
		// The stack of 7 plus 2 gives 9.
		Assert.Equal(9, props.GetPropTotalNumberBySymbol(8001));
	}

	[Fact]
	public void PillsGoToSlotsOneToSix()
	{
		Config();
		// Two pills in slot 1, one in slot 3, and one each in slots 7 and 0, outside the range 1
		// to 6.
		string pills = "[{'slotNo':1,'propsSymbol':1},{'slotNo':1,'propsSymbol':2},{'slotNo':3,'propsSymbol':3},{'slotNo':7,'propsSymbol':4},{'slotNo':0,'propsSymbol':5}]";
		Login("{'playerId':1}", "'pills':" + pills);
		PillDataManager pill = PillDataManager.GetInstance();
		// Slots 1 to 6 hold 2, 0, 1, 0, 0, 0; the pills for slots 0 and 7 land nowhere.
		Assert.Equal(new[] { 2, 0, 1, 0, 0, 0 }, Enumerable.Range(1, 6).Select(s => pill.GetPillDataListBySlot(s).Count));
		Assert.Null(pill.GetPillDataListBySlot(7));
		// The list given for slot 2 becomes that slot's only content.
		pill.SetPillDataList(Map<List<PillData>>("[{'slotNo':2,'propsSymbol':9}]"), 2);
		Assert.Equal(9, pill.GetPillDataListBySlot(2).Single().propsSymbol);
		// logging in again after ClearAll (LoginController.ReLoginCallback) holds each pill once
		pill.ClearAll();
		pill.SetPillDataList(Map<List<PillData>>(pills));
		// Reloading the same list after ClearAll gives the same counts, not doubled ones.
		Assert.Equal(new[] { 2, 0, 1 }, Enumerable.Range(1, 3).Select(s => pill.GetPillDataListBySlot(s).Count));
	}

	[Fact]
	public void SutrasTakeTheirTableTextsAndSortByQualityAndLevel()
	{
		// Each row supplies the name, source and description a sutra takes on.
		Config("CREATE TABLE Sutra(symbol, name, source, description); INSERT INTO Sutra VALUES (300,'剑','关','利'),(301,'盾','塔','坚')");
		Login("{'playerId':1}", "'sutras':[{'sutraId':11,'symbol':300,'quality':2,'level':1},{'sutraId':12,'symbol':301,'quality':3,'level':1}]");
		SutraDataManager sutras = SutraDataManager.GetInstance();
		System.Func<List<Sutra>, int[]> ids = list => list.Select(s => s.sutraId).ToArray();
		sutras.AddSutrasInPackage(Map<List<Sutra>>("[{'sutraId':13,'symbol':300,'quality':2,'level':5}]"));
		// Sutra 13 arrives without texts and takes them from row 300.
		Assert.Equal(new[] { "剑", "关", "利" }, new[] { sutras.GetSutraById(13).name, sutras.GetSutraById(13).source, sutras.GetSutraById(13).description });
		// With true: 12 (quality 3), then 13 (quality 2, level 5), then 11 (quality 2, level 1);
		// false gives the reverse.
		Assert.Equal(new[] { 12, 13, 11 }, ids(sutras.GetPackageSutras(true)));
		Assert.Equal(new[] { 11, 13, 12 }, ids(sutras.GetPackageSutras(false)));

		// a refined sutra's new values, a sold one gone
		sutras.SetSutraInPackage(Map<Sutra>("{'sutraId':11,'symbol':301,'quality':4,'level':1}"));
		sutras.RemoveSutrasInPackage(new List<Sutra> { new Sutra { sutraId = 13 } });
		// Refined to quality 4, sutra 11 now leads, and as symbol 301 it takes the name of that
		// row.
		Assert.Equal(new[] { 11, 12 }, ids(sutras.GetPackageSutras(true)));
		Assert.Equal("盾", sutras.GetSutraById(11).name);
		// A removed id is reported as index −1.
		Assert.Equal(-1, sutras.FindSutraIndexInPackage(13));
	}

	[Fact]
	public void FusionPiecesListReadyOnesFirst()
	{
		// Columns are symbol, type, rarity, quality and the count needed. Symbols 1 to 3 are card
		// pieces needing 5, 10 and 5; symbol 4 is a sutra piece needing 2.
		Config("CREATE TABLE fusionTemplate(symbol, type, isRare, quality, count); INSERT INTO fusionTemplate VALUES "
			+ "(1,1,0,3,5),(2,1,1,2,10),(3,1,0,4,5),(4,2,0,1,2)");
		// Symbol 2 has all 10 it needs, 1 has 3 of 5, 3 has 1 of 5, and 9 has no template row.
		Login("{'playerId':1}", "'fusions':[{'symbol':1,'count':3},{'symbol':2,'count':10},{'symbol':3,'count':1},{'symbol':4,'count':2},{'symbol':9,'count':1}]");
		FusionDataManager fusion = FusionDataManager.GetInstance();
		// enough pieces first, then rare, then quality; a piece with no row is left out
		Assert.Equal(new[] { 2, 3, 1 }, fusion.GetCardFusion().Select(f => f.symbol));
		// GetFusion keeps the reply's order for the four pieces with a row.
		Assert.Equal(new[] { 3, 10, 1, 2 }, fusion.GetFusion().Select(f => f.ownCount));
		Assert.Equal(2, fusion.GetSutraFusion().Single().ownCount);
		Assert.Equal(3, fusion.GetFusionByType(FusionType.CardType, 3).Single().symbol);
		fusion.AddFusionNumber(Map<List<FusionData>>("[{'symbol':1,'count':2}]"));
		// Adding 2 gives symbol 1 its 5 of 5, so it moves ahead of 3, which still lacks pieces.
		Assert.Equal(new[] { 2, 1, 3 }, fusion.GetCardFusion().Select(f => f.symbol));
	}

	[Fact]
	public void LineUpKeepsCardsAndAidsAndFindsEmptySlots()
	{
		Config(Cards, "CREATE TABLE Sutra(symbol, name, part); INSERT INTO Sutra VALUES (300,'剑','1')",
			"CREATE TABLE FunctionLevel(symbol, openLevel); INSERT INTO FunctionLevel VALUES (27,10),(28,30)");
		// At level 20, function 27 is open and 28 is not. Card 1 is in slot 1 with weapon sutra
		// 11, card 2 in slot 2 with card 3 as aid, and slots 3 to 6 are empty; cards 1 and 4 share
		// mark 10.
		Login("{'playerId':1,'level':20}", "'cards':[{'cardId':1,'symbol':101,'mark':10},{'cardId':2,'symbol':102,'mark':20},{'cardId':3,'symbol':103,'mark':30},"
			+ "{'cardId':4,'symbol':104,'mark':10}],'sutras':[{'sutraId':11,'symbol':300,'part':[1]},{'sutraId':12,'symbol':300,'part':[1]}],"
			+ "'orderedBattleArray':[{'slotNo':1,'cardId':1,'weapon':11},{'slotNo':2,'cardId':2,'help1':3},{'slotNo':3},{'slotNo':4},{'slotNo':5},{'slotNo':6}]");
		BattleArrayDataManager array = BattleArrayDataManager.GetInstance();
		CardDataManager cards = CardDataManager.GetInstance();
		// 1 and 2 in the line-up, 3 aids 2
		Assert.Equal(new[] { 1, 1, 2, 0 }, new[] { 1, 2, 3, 4 }.Select(id => cards.GetCardById(id).isInBattleArray));
		Assert.Equal(new[] { 1, 2 }, Ids(array.GetBattleArrayCards()));
		// card 1's aid slot (function 27 opens at 10, 28 at 30) has no card for it (4 has 1's mark),
		// but card 2's weapon slot has sutra 12
		Assert.True(array.GetEmptyEquipmentSlot());
		array.ChangeSutraInBattleArray(SutraDataManager.GetInstance().GetSutraById(12), 1, 1);
		// With sutra 12 placed through arguments 1 and 1, no empty slot is reported.
		Assert.False(array.GetEmptyEquipmentSlot());
		cards.GetCardById(4).mark = 40;
		// Once card 4 no longer shares card 1's mark it can fill that slot, so an empty slot shows
		// again.
		Assert.True(array.GetEmptyEquipmentSlot());

		array.currentItemIndex = 1;
		// Item index 1 is card 2's entry: card 4 replaces card 2 there, and card 2 then takes over
		// the aid place from card 3.
		array.ChangeCurrentBattleArrayItemCard(cards.GetCardById(4));
		array.ChangeAidByItemIndex(cards.GetCardById(2), 1, 5);
		Assert.Equal(new[] { 1, 2, 0, 1 }, new[] { 1, 2, 3, 4 }.Select(id => cards.GetCardById(id).isInBattleArray));
		Assert.Equal(new[] { 1, -1 }, new[] { array.GetCardPosInBattleArray(4), array.GetCardPosInBattleArray(2) });
		Assert.Equal(2, array.GetBattleArrayItemByIndex(1).help1);
		array.DeleteCardInBattleArray(4);
		// Deleting card 4 leaves only card 1 among the line-up cards.
		Assert.Equal(new[] { 1 }, Ids(array.GetBattleArrayCards()));

		// the items being edited, each once
		array.AddCurrentItem(5);
		array.AddCurrentItem(5);
		array.AddCurrentItem(7);
		array.UpdateCurrentItem(5, 9);
		Assert.Equal(new[] { 9, 7 }, array.GetCurrentItem());
		// The repeated 5 was not added, and UpdateCurrentItem swapped 5 for 9 in place; after that
		// 5 is not found.
		Assert.Equal(new[] { 1, -1 }, new[] { array.GetItemIndex(7), array.GetItemIndex(5) });
	}

	[Fact]
	public void SpriteSkillsKeepTheirLevelsAndWhatTheyStillNeed()
	{
		// Mark 91 has three levels (9101 to 9103); marks 92 and 93 have one each. 9201 needs two
		// 8001 and one 8002; 9301 needs one card 101.
		Config("CREATE TABLE Skill(symbol, level, mark, skillType); INSERT INTO Skill VALUES (9101,1,91,2),(9102,2,91,2),(9103,3,91,2),(9201,1,92,2),(9301,1,93,2)",
			"CREATE TABLE lingqiSkill(symbol, needtype, needs); INSERT INTO lingqiSkill VALUES (9201,1,'8001_2|8002_1'),(9301,2,'101_1')");
		// Card 101 in the illustration history is what 9301 needs.
		server.SetReply("logic.illustrationHandler.getPlayerIllustration", Reply("{'cardHistory':[101],'sutraHistory':[]}"));
		Login("{'playerId':1}", "'lingqiSkill':[{'symbol':9102,'exp':30}],'equipLingqiSkill':[9102]");
		SpriteSkillDataManager sprite = SpriteSkillDataManager.GetInstance();
		// Level 2 comes from the Skill row of 9102; exp 30 comes from the reply.
		Assert.Equal("9102 2 30", sprite.GetLearnedSpriteSkill().Select(s => s.symbol + " " + s.level + " " + s.exp).Single());
		// the level-1 sprite skills, the learned one of mark 91 in its place, the others at level 0
		Assert.Equal(new[] { "9102 2", "9201 0", "9301 0" }, sprite.GetAllSpriteSkill().Select(s => s.symbol + " " + s.level));
		// the card history from the login's illustration reply lets 9301 be activated
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.SPRITE_SKILL_ACTIVE_TPYE));
		Assert.Equal(new[] { "8001 2", "8002 1" }, sprite.GetActiveSkillProp().Select(p => p.symbol + " " + p.count));

		sprite.ReplaceSpriteSkill(9102, SQLiteDataManager.GetInstance().GetSkillById(9103));
		// 9103 takes 9102's place and stays equipped; 9201 becomes learned without being equipped.
		sprite.ReplaceSpriteSkill(9201, SQLiteDataManager.GetInstance().GetSkillById(9201));
		Assert.Equal(new[] { 9103, 9201 }, sprite.GetLearnedSpriteSkill().Select(s => s.symbol));
		Assert.Equal(new[] { 9103 }, sprite.GetEquipedSpriteSkill());
		// the needs are worked out again only when asked
		Assert.Equal(2, sprite.GetActiveSkillProp().Count);
		sprite.calculateActiveSkillProp = true;
		// Recomputed now that 9201 is among the learned skills, the list comes back empty.
		Assert.Empty(sprite.GetActiveSkillProp());
	}

	[Fact]
	public void MarketCountsPurchasesAndPutsWhatIsBoughtInThePackage()
	{
		Config(Cards, "CREATE TABLE Sutra(symbol, name); INSERT INTO Sutra VALUES (300,'剑')");
		// An empty data string still answers getPlayer, with only the empty lists.
		Login("{'playerId':1,'soulStone':100}", "");
		MarketDataManager market = MarketDataManager.GetInstance();
		int loaded = 0;
		server.SetReply("logic.marketHandler.getBoughtList", Reply("[{'symbol':5,'amount':2}]"));
		market.setBuyCache(() => loaded++, 0);
		// Type 0 is sent with the request, and the callback runs once the reply is in.
		Assert.Equal(0, server.WaitFor("logic.marketHandler.getBoughtList").Body.GetProperty("type").GetInt32());
		Assert.True(Wait(() => loaded == 1));
		// asked once: the next call answers at once
		market.setBuyCache(() => loaded++, 0);
		Assert.Equal(2, loaded);
		// Symbol 5 was bought twice; a symbol not in the reply reads 0.
		Assert.Equal(new[] { 2, 0 }, new[] { market.getPropertyBuyedNum(5), market.getPropertyBuyedNum(6) });

		server.SetReply("logic.marketHandler.getBoughtList", Reply("[{'symbol':8,'amount':1}]"));
		market.setBuyCache(() => loaded++, 1);
		Assert.True(Wait(() => loaded == 3));
		market.addVIPPropertyNum(8);
		market.addVIPPropertyNum(9);
		Assert.Equal(new[] { 1, 1 }, new[] { market.getVIPPropertyBuyedNum(8), market.getVIPPropertyBuyedNum(9) });

		// a purchase: the goods in the package, the count bought, the stones left
		market.AddItemToPackge(Map<BuyMarketGoodsResData>("{'soulStone':60,'goodsInfo':{'cards':[{'cardId':1,'symbol':101},{'cardId':2,'symbol':102}],"
			+ "'sutras':[{'sutraId':11,'symbol':300}],'props':[{'symbol':8001,'count':3}],'fusions':[{'symbol':1,'count':2}]}}"), 5, 1);
		market.reducePropertyNum(6, 1);
		Assert.Equal(new[] { 3, 1, 60 }, new[] { market.getPropertyBuyedNum(5), market.getPropertyBuyedNum(6), PlayerDataManager.GetInstance().GetPlayerInfo().soulStone });
		Assert.Equal(new[] { 3, 2 }, new[] { PropDataManager.GetInstance().GetPropTotalNumberBySymbol(8001), FusionDataManager.GetInstance().GetFusionCountBySymbol(1) });
		Assert.Equal("剑", SutraDataManager.GetInstance().GetSutraById(11).name);
	}

	[Fact]
	public void TowerSweepTimeCountsDownToZero()
	{
		// Constant 6 gives the 60 seconds per floor the sweep counts with.
		Config("INSERT INTO constants VALUES (6,'60',1)");
		Login("{'playerId':1}", "");
		TowerDataManager tower = TowerDataManager.GetInstance();
		// 125 seconds reads as 00:02:05, and gift 1 gives both an award and the tower dot.
		tower.SetTowerInfo(Map<TowerInfo>("{'currentFloor':3,'maxFloor':9,'leftTime':125,'gift':1}"));
		TowerInfo info = tower.GetTowerInfo();
		Assert.True(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.TOWER_STATUS));
		Assert.True(tower.hasAward() && tower.IsSweep());
		Assert.Equal("00:02:05", tower.GetSweepLeftTimeString());
		// a floor each 60 s (constant 6)
		tower.ReduceSweepLeftTime(5);
		// 125 − 5 = 120 is a whole number of floors.
		Assert.True(tower.IsOneFloorOver());
		tower.ReduceSweepLeftTime();
		Assert.False(tower.IsOneFloorOver());
		// 500 more seconds stop the count at 0, not below it.
		tower.ReduceSweepLeftTime(500);
		Assert.Equal(0, info.leftTime);
		Assert.False(tower.IsSweep());

		tower.SetTowerInfo(Map<TowerInfo>("{'currentFloor':4,'maxFloor':9,'leftTime':0,'gift':0}"));
		// The TowerInfo read earlier shows the new floor, so SetTowerInfo updates that same
		// object.
		Assert.Equal(4, info.currentFloor);
		Assert.False(HomeTipsManager.GetInstance().GetHasNewMsgFlag(MsgType.TOWER_STATUS));
	}

	[Fact]
	public void DuplicateNodesCountTheFinishedOnes()
	{
		DupDataManager dup = DupDataManager.GetInstance();
		dup.AreaDataList = Map<List<NodeMapData>>("[{'status':2},{'status':1},{'status':2},{'status':0}]");
		// Only the two nodes of status 2 are counted.
		Assert.Equal(2, dup.getFinishedNodeNum());
	}
}
