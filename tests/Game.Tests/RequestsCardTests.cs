/*
 * Each test drives one request class through Call, which sets the server's reply, makes the
 * request and returns the typed data the callback received. The test then compares the body the
 * server got, with ' for " and without the signature keys, and reads fields of the reply. Some
 * requests take their input from singleton managers (player, form, battle array and package cards)
 * rather than from arguments, so those tests fill the managers first. The sent field always holds
 * the body of the most recent Call.
 */
using System.Collections.Generic;
using NetManager;
using Xunit;

/// <summary>Requests of cards, battle arrays, forms, pills, sutras, skills and sales: message sent, typed reply.</summary>
public class RequestsCardTests : RequestsTest
{
	/// <summary>
	/// Each Call overwrites this through its out parameter, so every assertion checks the call just
	/// before it.
	/// </summary>
	string sent;

	static Form NewForm() { return new Form { symbol = 2, type = 1, pos1 = 3, pos2 = 0, pos3 = 1, pos4 = 2, pos5 = 6, pos6 = 3, level = 4 }; }
	/// <summary>
	/// This must match NewForm field for field, in the key order symbol, type, pos1 to pos6, level.
	/// </summary>
	const string FormJson = "{'symbol':2,'type':1,'pos1':3,'pos2':0,'pos3':1,'pos4':2,'pos5':6,'pos6':3,'level':4}";

	[Fact]
	public void BattleDataReq()
	{
		// Form positions name battle array numbers: 3 -> card 31 (in the package), 0 and 6 out of range,
		// 1 -> an empty battle array entry, 2 -> card 99 (not in the package).
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 7, lastForm = 2 });
		// The player's lastForm, 2, equals this form's symbol.
		PlayerDataManager.GetInstance().SetFormArray(new[] { NewForm() });
		// List index 0 is battle array number 1, so number 2 is card 99 and number 3 is card 31.
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(new List<BattleArrayItem> { null, new BattleArrayItem { cardId = 99 }, new BattleArrayItem { cardId = 31 } });
		// Only card 31 is in the package, so card 99 never reaches playerCards.
		CardDataManager.GetInstance().SetPackageCards(new List<Card> { new Card { cardId = 31 } });
		// The arguments become areaSymbol 4, instanceSymbol 101 and waveNo 2; playerId 7 comes
		// from the player set above.
		BattleData battle = Call<BattleData>("logic.battleFieldHandler.startBattle", "{'winner':1,'player':{'playerId':7,'level':5}}",
			cb => NetManager.BattleDataReq.GetInstance().GetBattleData(4, 101, 2, cb), out sent);
		// Traced: pos1 = 3 gives card 31 at slotNo 1 and pos6 = 3 gives card 31 at slotNo 6. pos2
		// = 0 and pos5 = 6 are dropped, pos3 = 1 is empty, and pos4 = 2 names card 99, which is
		// not in the package. fromActivity and activityId are sent as 0 without being passed.
		Assert.Equal("{'areaSymbol':4,'playerId':7,'instanceSymbol':101,'waveNo':2,'fromActivity':0,'activityId':0,'playerCards':[{'cardId':31,'slotNo':1},{'cardId':31,'slotNo':6}]}", sent);
		Assert.Equal(1, battle.winner);
		Assert.Equal(5, battle.player.level);

		SweepResult sweep = Call<SweepResult>("logic.battleFieldHandler.moveUp", "{'battleResults':[{'exp':30,'star':3}]}",
			cb => NetManager.BattleDataReq.GetInstance().StartSweep(7, 101, 3, cb), out sent);
		// The arguments map in order to playerId, instanceSymbol and times.
		Assert.Equal("{'playerId':7,'instanceSymbol':101,'times':3}", sent);
		Assert.Equal(30, sweep.battleResults[0].exp);
	}

	[Fact]
	public void BattleArrayDataReq()
	{
		// TransformCardSlotNo(1) yields an originalPos with cardSlotNo 2 and a null sutraPosTag,
		// as the expected body shows.
		SubmitDataResult r = Call<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray", "{'status':1,'fightingPower':900}",
			cb => global::BattleArrayDataReq.GetInstance().SubmitBattleArrayCard(7, 3, 31, global::BattleArrayDataReq.ItemPos.TransformCardSlotNo(1), cb), out sent);
		Assert.Equal("{'playerId':7,'slotNo':3,'cardId':31,'originalPos':{'cardSlotNo':2,'sutraPosTag':null}}", sent);
		Assert.Equal(900, r.fightingPower);

		// Sutra type 3 is assist1; the original position names the slot the sutra leaves.
		var pos = global::BattleArrayDataReq.ItemPos.TransformSutraPos(new BattleArrayDataManager.SutraPos(0, 2));
		Call<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray", "{'status':1}",
			cb => global::BattleArrayDataReq.GetInstance().SubmitBattleArraySutraChange(3, 7, 2, 12, pos, cb), out sent);
		// The arguments (3, 7, 2, 12) become sutra type 3, hence the key assist1, playerId 7,
		// slotNo 2 and sutra 12.
		Assert.Equal("{'playerId':7,'slotNo':2,'assist1':12,'originalPos':{'cardSlotNo':1,'sutraPosTag':'armor'}}", sent);

		Call<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray", "{'status':1}",
			cb => global::BattleArrayDataReq.GetInstance().SubmitBattleArrayChange(7, 2, 12, 5, cb), out sent);
		// The fourth argument, 5, appears nowhere in the body; the key sent is help1.
		Assert.Equal("{'playerId':7,'slotNo':2,'help1':12}", sent);
	}

	[Fact]
	public void CardEvolveDataReq()
	{
		CardEvolveResult r = Call<CardEvolveResult>("logic.cardHandler.evolveCard", "{'status':1,'backObj':{'cardInfo':{'cardId':5,'quality':3},'devourCardId':[8,9]}}",
			cb => NetManager.CardEvolveDataReq.GetInstance().GetCardEvolveResult(5, cb), out sent);
		Assert.Equal("{'cardId':5}", sent);
		Assert.Equal(3, r.backObj.cardInfo.quality);
		// The reply's devourCardId array maps straight to an int sequence.
		Assert.Equal(new[] { 8, 9 }, r.backObj.devourCardId);
	}

	[Fact]
	public void CardExchangeDataReq()
	{
		CardExchangeData r = Call<CardExchangeData>("logic.cardHandler.exchangeCard", "{'status':1,'card':[{'cardId':40,'symbol':12}]}",
			cb => NetManager.CardExchangeDataReq.GetInstance().ExchangeCard(12, cb), out sent);
		Assert.Equal("{'cardId':12}", sent);
		Assert.Equal(40, r.card[0].cardId);
	}

	[Fact]
	public void CardLevelUpDataReq()
	{
		CardLevelUpResult r = Call<CardLevelUpResult>("logic.cardHandler.upgradeCard", "{'status':1,'backObj':{'cardInfo':{'level':6},'soulPower':20}}",
			cb => NetManager.CardLevelUpDataReq.GetInstance().GetCardLevelUpResult(5, new List<int> { 8, 9 }, new List<ExpCardData> { new ExpCardData(1, 2) }, cb), out sent);
		// ExpCardData(1, 2) is written as symbol 1 and count 2.
		Assert.Equal("{'cardId':5,'devourCards':[8,9],'expCards':[{'symbol':1,'count':2}]}", sent);
		Assert.Equal(6, r.backObj.cardInfo.level);

		Call<CardLevelUpResult>("logic.cardHandler.upgradeCard", "{'status':1}",
			cb => NetManager.CardLevelUpDataReq.GetInstance().GetCardLevelUpResult(5, null, null, cb), out sent);
		// Null lists are sent as empty arrays, not left out or sent as null.
		Assert.Equal("{'cardId':5,'devourCards':[],'expCards':[]}", sent);
	}

	[Fact]
	public void FormDataReq()
	{
		Form form = NewForm();
		form.type = 2;
		SubmitDataResult r = Call<SubmitDataResult>("logic.battleArrayFormHandler.updateFormPos", "{'status':1,'fightingPower':700}",
			cb => NetManager.FormDataReq.GetInstance().SubmitFormDate(7, form, cb), out sent);
		Assert.Equal("{'playerId':7,'form':" + FormJson + "}", sent); // type defaults to 1
		Assert.Equal(700, r.fightingPower);

		FormActiveRes active = Call<FormActiveRes>("logic.battleArrayFormHandler.battleArrayFormActivate", "{'status':1,'form':{'symbol':3,'level':1}}",
			cb => NetManager.FormDataReq.GetInstance().ActiveForm(7, 3, cb), out sent);
		Assert.Equal("{'playerId':7,'symbol':3}", sent);
		Assert.Equal(3, active.form.symbol);
	}

	[Fact]
	public void PillDataReq()
	{
		// The reply data is a bare JSON array, so T is a list, and Assert.Single demands exactly
		// one entry.
		List<PillData> pills = Call<List<PillData>>("logic.battleArrayHandler.getPlayerPillsBySlotNo", "[{'slotNo':2,'propsSymbol':30,'level':3}]",
			cb => NetManager.PillDataReq.GetInstance().GetPillDataList(7, 2, cb), out sent);
		Assert.Equal("{'playerId':7,'slotNo':2}", sent);
		Assert.Equal(30, Assert.Single(pills).propsSymbol);
	}

	[Fact]
	public void SutraIntensifyDataReq()
	{
		// A reply of {} still has to arrive as CommonResult with code 200, because Call asserts
		// both.
		Call<SutraIntensifyResult>("logic.sutraHandler.sutraIntensify", "{}",
			cb => global::SutraIntensifyDataReq.GetInstance().GetSutraIntensifyResult(12, true, cb), out sent);
		Assert.Equal("{'sutraId':12,'isAutoUp':true}", sent);
	}

	[Fact]
	public void SutraRefineDataReq()
	{
		Call<SutraRefineResult>("logic.sutraHandler.sutraRefine", "{}",
			cb => NetManager.SutraRefineDataReq.GetInstance().SutraRefine(12, false, cb), out sent);
		// The boolean argument is sent under the key fixed.
		Assert.Equal("{'sutraId':12,'fixed':false}", sent);
	}

	[Fact]
	public void SynthesizeDataReq()
	{
		Call<SynthesizeResultData>("logic.synthesizeHandler.synthesize", "{}",
			cb => NetManager.SynthesizeDataReq.GetInstance().SynthesizeObject(7, 2, 30, 4, cb), out sent);
		// The arguments map in order to playerId, type, symbol and count.
		Assert.Equal("{'playerId':7,'type':2,'symbol':30,'count':4}", sent);
	}

	[Fact]
	public void FusionDataReq()
	{
		Call<FusionFinishData>("logic.fusionHandler.fusionPieces", "{}",
			cb => NetManager.FusionDataReq.GetInstance().BeginFusion(7, 30, cb), out sent);
		Assert.Equal("{'playerId':7,'symbol':30}", sent);
	}

	[Fact]
	public void SpriteSkillDataReq()
	{
		// One instance serves both routes below.
		SpriteSkillDataReq req = NetManager.SpriteSkillDataReq.GetInstance();
		Call<SpriteSkillUpgradeData>("logic.lingqiSkillHandler.AddLingqiSkillExp", "{}",
			cb => req.UpgradeSpriteSkill(7, 5, new List<PropData> { new PropData { symbol = 1, count = 2 } }, cb), out sent);
		Assert.Equal("{'playerId':7,'symbol':5,'propsIds':[{'symbol':1,'count':2}]}", sent);

		// The player id comes from the player that PlayerDataManager keeps.
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 8 });
		Call<SpriteSkillIndianaData>("logic.lingqiRapeHandler.getPiecesInfo", "{}", cb => req.GetSkillPieces(3, cb), out sent);
		// GetSkillPieces takes no player id, so 8 comes from the player set just before, not from
		// the 7 used earlier.
		Assert.Equal("{'playerId':8,'piecesId':3}", sent);
	}

	[Fact]
	public void SaleDataReq()
	{
		SaleDataReq req = NetManager.SaleDataReq.GetInstance();
		Call<SaleResult>("logic.knapsackHandler.saleCards", "{}",
			cb => req.CardSale(7, new List<int> { 8 }, new List<ExpCardData> { new ExpCardData(1, 2) }, cb), out sent);
		// Here playerId comes last, after cardIds and expCards.
		Assert.Equal("{'cardIds':[8],'expCards':[{'symbol':1,'count':2}],'playerId':7}", sent);

		Call<SaleResult>("logic.knapsackHandler.saleSutras", "{}",
			cb => req.SutraSale(7, new List<Sutra> { new Sutra { sutraId = 12 }, new Sutra { sutraId = 13 } }, cb), out sent);
		// Each Sutra is reduced to its sutraId, keeping list order.
		Assert.Equal("{'playerId':7,'sutraIds':[12,13]}", sent);

		// Props of one symbol are summed into one entry.
		var props = new List<PropData> { new PropData { symbol = 30, count = 2 }, new PropData { symbol = 31, count = 1 }, new PropData { symbol = 30, count = 3 } };
		Call<SaleResult>("logic.knapsackHandler.saleProps", "{}", cb => req.PropSale(7, props, cb), out sent);
		// Symbol 30 sums 2 + 3 = 5 under the key max, and entries keep first-seen order: 30, then
		// 31.
		Assert.Equal("{'propsIds':[{'symbol':30,'max':5},{'symbol':31,'max':1}],'playerId':7}", sent);
	}
}
