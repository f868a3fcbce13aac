/*
 * Drives the card screens through their prefabs: the portrait, the package icon, the full-screen
 * skill effect, sutra info, the card detail popup and its buttons, icon clicks, VIP gift lists
 * and, in a second class, the avatar request. Cards loads two card rows and any extra SQL.
 * Screens.Prefab and Seal give each placeholder prefab its scripts before it is instantiated.
 * OpenDetail opens the detail popup as the line-up does and records the line-up callbacks as
 * strings. Screens that the detail opens get ViewStub scripts, whose info keeps the arguments
 * passed, and lineUp is a static field that each detail test sets before opening.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensCardTests : GameTest
{
	/// <summary>
	/// The column order fixes the VALUES order in Cards: symbol, mark, resourceId, name, vocation,
	/// source, description, hit rate, dodge rate, normal skill and major skill.
	/// </summary>
	const string CardTable = "CREATE TABLE cardTemplate (symbol INTEGER, mark INTEGER, resourceId INTEGER, name TEXT, vocation INTEGER, source TEXT, description TEXT, baseHitRate REAL, baseDodgeRate REAL, normalSkill INTEGER, majorSkill INTEGER)";

	// Card 301 (mark 30, art 7, fire) and card 302 (a pile card, vocation 5).
	internal static void Cards(params string[] more)
	{
		// The extra statements run after the card rows, so a test can add its own tables.
		ConfigDb.Load(new[] { CardTable,
			"INSERT INTO cardTemplate VALUES (301, 30, 7, '云中君', 2, '商城,副本', '仙人', 0.5, 0.25, 11, 12), (302, 31, 8, '灵石', 5, NULL, NULL, 0, 0, 0, 0)" }.Concat(more).ToArray());
	}

	[Fact]
	public void CardPortraitShowsTheCard()
	{
		PersistentRoot.Root();
		Cards();
		Screens.CardBundle(Engine.dataPath);
		// The prefab carries the view with its widgets set, and no GetCommponent.
		Screens.Prefab<CardShowView>("Prefab/Card/CardShow");
		Screens.Seal("Prefab/Card/CardShow");
		Screens.Asset<Texture2D>("Art/Cards/BigCardsBorder/UI_B_4");
		CardShowView show = ((GameObject)Object.Instantiate(ResManager.LoadRes("Prefab/Card/CardShow"))).GetComponent<CardShowView>();
		show.SetCard(new Card { symbol = 301, level = 12, quality = 4 });
		// The name and level come from the card, the art from resourceId 7 with the CD_B_ prefix
		// of the bundle, the job sprite from vocation 2 and the frame from quality 4. That frame
		// is why UI_B_4 is made first.
		Assert.Equal("云中君", show.roleName.text);
		Assert.Equal("12", show.cardLevel.text);
		Assert.Equal("CD_B_7", show.roleImg.mainTexture.name);
		Assert.Equal("UI_Job_2", show.roleProfession.spriteName);
		Assert.Equal("UI_B_4", show.cardBoard.mainTexture.name);
		// A null card hides the portrait.
		show.SetCard(null);
		Assert.False(show.gameObject.activeSelf);
	}

	static GameObject Icon()
	{
		// The icon prefab carries PackageIcon and CardIconView with their widgets set.
		Screens.Prefab<PackageIcon>("Prefab/Card/CardIcon");
		Screens.Prefab<CardIconView>("Prefab/Card/CardIcon");
		Screens.Seal("Prefab/Card/CardIcon");
		return (GameObject)Object.Instantiate(ResManager.LoadRes("Prefab/Card/CardIcon"));
	}

	[Fact]
	public void CardIconShowsPilesTagsAndSkills()
	{
		PersistentRoot.Root();
		Cards();
		CardIconView icon = Icon().GetComponent<CardIconView>();
		PackageIcon pi = icon.GetComponent<PackageIcon>();

		// A pile of four of card 302 (vocation 5 shows its count).
		icon.SetCard(new Card { cardId = 5, symbol = 302, level = 3, quality = 2 }, true, false, -1, 4);
		// The image uses resourceId 8 and the border uses quality 2. The count label shows the 4
		// passed as the pile size.
		Assert.Equal(new[] { "4", "LV.3", "CD_S_8", "UI_S_2", "UI_C_2", "UI_Job_5", "灵石" }, new[] { pi.countLabel.text, pi.level.text,
			pi.cardImg.spriteName, pi.border.spriteName, pi.professionBoard.spriteName, pi.professionIcon.spriteName, pi.cardName.text });
		Assert.True(pi.countLabel.gameObject.activeSelf && pi.level.gameObject.activeSelf);
		Assert.False(pi.battleTag.gameObject.activeSelf);
		Assert.Equal(4, icon.GetCardPileInfo().total);

		// A substitute in the line-up with a special skill: the tag hides the skill mark.
		icon.SetCard(new Card { cardId = 6, symbol = 301, quality = 4, isInBattleArray = 2, specialSkill = 77 }, false, true);
		Assert.True(pi.battleTag.gameObject.activeSelf);
		Assert.Equal("UI_Beibao30_D", pi.battleTag.spriteName);
		Assert.False(pi.jueSkillIcon.activeSelf || pi.countLabel.gameObject.activeSelf || pi.level.gameObject.activeSelf);
		// With no count given, the pile total is 1.
		Assert.Equal(1, icon.GetCardPileInfo().total);
		icon.ShowBattleTag(false);
		icon.updateSkillIcon();
		// With the tag hidden, the skill mark of specialSkill 77 shows again.
		Assert.True(pi.jueSkillIcon.activeSelf);

		icon.SetCardIconDark();
		Assert.True(pi.grayGb.activeSelf);
		Assert.Equal(Color.gray, pi.cardName.color);
		icon.transform.localScale = Vector3.zero;
		icon.ShowInitAnim();
		Engine.Step();
		// Scaled to zero first, the icon grows back to full size within one frame.
		Assert.Equal(Vector3.one, icon.transform.localScale);
		icon.SetCard(null);
		Assert.False(icon.gameObject.activeSelf);
	}

	[Fact]
	public void PackageSlotsShowWhatTheirKindNeeds()
	{
		PersistentRoot.Root();
		PackageIcon pi = Icon().GetComponent<PackageIcon>();
		GameObject[] parts = { pi.border.gameObject, pi.border2.gameObject, pi.level.gameObject, pi.countLabel.gameObject,
			pi.cardImg.gameObject, pi.cardName.gameObject, pi.emptyGridBg, pi.lockedGridBg };

		pi.ResetIcon((int)CARD_TYPE.SUTRA);
		// A sutra slot shows border2, count, image and name, and hides border, level and both grid
		// backgrounds.
		Assert.Equal(new[] { false, true, false, true, true, true, false, false }, parts.Select(p => p.activeSelf));
		pi.ResetIcon(-1);
		// -1 shows only the empty grid background.
		Assert.Equal(new[] { false, false, false, false, false, false, true, false }, parts.Select(p => p.activeSelf));

		// The sutra effect is made once from quality 4 up, and hidden below it or on reset.
		pi.ShowSutraAnimation(5);
		pi.ShowSutraAnimation(4);
		Transform ani = pi.transform.Find("SutraAnimation(Clone)");
		Assert.True(ani.gameObject.activeSelf);
		// Two calls from quality 4 up make a single effect object.
		Assert.Single(pi.GetComponentsInChildren<Transform>(true), t => t.name == "SutraAnimation(Clone)");
		pi.ShowSutraAnimation(3);
		Assert.False(ani.gameObject.activeSelf);
		pi.ShowSutraAnimation();
		// With no quality given, the effect shows again.
		Assert.True(ani.gameObject.activeSelf);

		GameObject mark = new GameObject("multipleMark(Clone)");
		mark.transform.parent = pi.transform;
		pi.GrayBg(true);
		pi.InitGameObject(-2);
		// mark is read after a frame has run, as Unity destroys objects at the end of a frame.
		Engine.Step();
		Assert.True(mark == null);
		Assert.False(ani.gameObject.activeSelf);
		Assert.False(pi.grayGb.activeSelf);
		// -2 shows only the locked grid background.
		Assert.Equal(new[] { false, false, false, false, false, false, false, true }, parts.Select(p => p.activeSelf));
	}

	[Fact]
	public void FullScreenSkillShowsTheAttackerAndSkillName()
	{
		PersistentRoot.Root();
		Screens.CardBundle(Engine.dataPath);
		Screens.Asset<Texture2D>("Art/Battle/Skillname/AE_5");
		// The scene's audio player, as the first scene holds it.
		AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
		audio.bgEffect = audio.gameObject.AddComponent<AudioSource>();
		AudioClip sound = Screens.Asset<AudioClip>("Audio/Sound_Skill_QuanPing");

		// As BattleAEUtil.ReleaseAE plays skill effect 5 of an attacker with card art 7.
		GameObject ae = (GameObject)Object.Instantiate(ResManager.LoadRes("Prefab/Battle/AE/AE_5"));
		FullSkillComponent full = ae.GetComponent<FullSkillComponent>();
		// Card art 7 and skill effect 5 pick CD_B_7 and AE_5.
		full.setFullSkillRes(7, 5);
		Assert.Equal("CD_B_7", full.cardImg.mainTexture.name);
		Assert.Equal("AE_5", full.skillName.mainTexture.name);
		// The effect's animation calls for the full-screen sound.
		ae.SendMessage("PlayFullSkillAudio");
		Assert.Same(sound, audio.bgEffect.clip);
	}

	[Fact]
	public void SutraInfoShowsItsStatsAndClearsOldOnes()
	{
		GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Sutra/SutraBasicInfo"));
		SutraBasicInfoView view = obj.GetComponent<SutraBasicInfoView>();
		view.sutraProperty = new UILabel[3];
		// The property labels are taken from the prefab's children prop0 to prop2.
		for (int i = 0; i < 3; i++) view.sutraProperty[i] = obj.transform.Find("prop" + i).GetComponent<UILabel>();
		Engine.Step();
		// Given no sutra before its first frame, the panel hides itself.
		Assert.False(obj.activeSelf);

		view.SetSutra(new Sutra { name = "青锋剑", quality = 4, level = 3, part = new[] { 1, 3 }, blood = 120, atk = 50, critRate = 7 });
		Assert.True(obj.activeSelf);
		Assert.Equal("青锋剑", view.sutraName.text);
		Assert.Equal(ResourcesDictionary.qualityColor[4], view.sutraName.color);
		Assert.Equal("+3", view.sutraLevel.text);
		// Parts 1 and 3 read as weapon and assist, joined by a space.
		Assert.Equal("武器 辅助", view.sutraPart.text);
		// The property lines list blood, atk and crit rate in that order; fields left at zero get
		// no line.
		Assert.Equal(new[] { "[e9c602]精血[-] +120", "[e9c602]攻击[-] +50", CNString.PropString.PROP_TITLE[6] + " +7" }, view.sutraProperty.Select(l => l.text));

		view.SetSutra(new Sutra { name = "木盾", quality = 1, part = new int[0], phyDef = 30 });
		Assert.Equal("", view.sutraLevel.text);
		Assert.Equal("", view.sutraPart.text);
		// The second sutra has no level and no part, so both labels clear, and the two unused
		// property labels are emptied.
		Assert.Equal(new[] { "[e9c602]武防[-] +30", "", "" }, view.sutraProperty.Select(l => l.text));

		// Given its sutra before its first frame, a new panel stays shown.
		GameObject next = (GameObject)Object.Instantiate(Resources.Load("Prefab/Sutra/SutraBasicInfo"));
		// It borrows the first panel's labels, since only the shown state is checked here.
		next.GetComponent<SutraBasicInfoView>().sutraProperty = view.sutraProperty;
		next.GetComponent<SutraBasicInfoView>().SetSutra(new Sutra { name = "木盾", quality = 1, part = new int[0], phyDef = 30 });
		Engine.Step();
		Assert.True(next.activeSelf);
	}

	// The script of a prefab that src does not hold (a screen or tips it opens): keeps what it is given.
	public class ViewStub : IBaseView
	{
		/// <summary>
		/// The arguments of the latest SetViewInfo call, in order; Rows and the button tests read
		/// them back.
		/// </summary>
		public object[] info;
		public override void SetViewInfo(object info) { this.info = new[] { info }; }
		public override void SetViewInfo(object info, object callback) { this.info = new[] { info, callback }; }
		public override void SetViewInfo(object info, object objects, object callback) { this.info = new[] { info, objects, callback }; }
	}

	/// <summary>
	/// The object the detail popup treats as the line-up (triggerParent). The level-up and evolve
	/// screens are expected under it.
	/// </summary>
	internal static GameObject lineUp;

	// A card detail popup opened as the line-up screen opens it.
	// The card detail prefab and those it opens; the frame of a card of that quality.
	static void DetailPrefabs(int quality)
	{
		Screens.Prefab<CardShowView>("Prefab/Card/CardShow");
		Screens.Seal("Prefab/Card/CardShow");
		Screens.Prefab<CardDetailView>("Prefab/Card/CardDetail");
		Screens.Asset<Texture2D>("Art/Cards/BigCardsBorder/UI_B_" + quality);
		// Each screen or tips the detail may open gets a ViewStub, so opening one records the
		// arguments it was given.
		foreach (string path in new[] { "Prefab/Card/SkillDisplyaDescItem", "Prefab/Card/UICardLevelUp", "Prefab/Card/UICardEvolve",
			"Prefab/BattleArray/Skill/SpecialSkillTips", "Prefab/Prop/PropInfoDetail", "Prefab/Sutra/SutraDetail" })
			Screens.Prefab<ViewStub>(path);
	}

	/// <summary>
	/// The line-up callbacks are recorded in calls as "change", "parent &lt;shown&gt;" and
	/// "refresh", in the order they fire.
	/// </summary>
	internal static CardDetailView OpenDetail(Card card, CardDetailViewMode mode, List<string> calls)
	{
		DetailPrefabs(card.quality);
		CardDetailView view = Screens.Open<CardDetailView>("Prefab/Card/CardDetail");
		view.triggerParent = lineUp;
		view.changeCard = () => calls.Add("change");
		view.HiddenParent = shown => calls.Add("parent " + shown);
		view.refreshParent = () => calls.Add("refresh");
		view.Init(card, mode);
		Engine.Step();
		return view;
	}

	static string[] Rows(UITable table)
	{
		// One string per ViewStub under the table, with its info joined by commas. Skill rows read
		// as row index, skill symbol and a third value.
		return table.GetComponentsInChildren<ViewStub>().Select(v => string.Join(",", v.info)).ToArray();
	}

	[Fact]
	public void CardDetailShowsTheCardAndItsButtonsOpenTheirScreens()
	{
		GameObject root = PersistentRoot.Root();
		root.AddComponent<CommonMesgTips>();
		lineUp = new GameObject("lineUp");
		Cards("CREATE TABLE FunctionLevel (symbol INTEGER, openFunc INTEGER, openLevel INTEGER, description TEXT)",
			"INSERT INTO FunctionLevel VALUES (1, 1, 10, 'evolve')");
		// Level 9 is one below the level 10 at which function 1 opens.
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { level = 9 });
		MyApp.GetInstance().currGuideId = -1;
		List<string> calls = new List<string>();
		Card card = new Card { cardId = 4, symbol = 301, level = 12, quality = 3, blood = 900, atk = 150, phyDef = 40, magicDef = 30, hitRate = 0.75, dodgeRate = 0.5 };

		CardDetailView view = OpenDetail(card, CardDetailViewMode.ALL_BUTTON, calls);
		// Hit and dodge: the base rate in thousandths plus the gain over it.
		Assert.Equal(new[] { "云中君", "12", "火", "900", "150", "500.25", "250.25", "仙人", "商城\r\n副本" }, new[] { view.cardName.text, view.cardLevel.text,
			view.cardProfession.text, view.cardHp.text, view.cardAttack.text, view.cardhit.text, view.carddodge.text, view.cardDetail.text, view.cardObtain.text });
		Assert.Equal(ResourcesDictionary.qualityColor[3], view.cardName.color);
		Assert.Equal("云中君", view.CardShowNode.GetComponentInChildren<CardShowView>().roleName.text);
		Assert.Equal(new[] { "0,11,1", "1,12,1" }, Rows(view.skillTable));
		Assert.True(view.levelUpButton.gameObject.activeSelf && view.evolveButton.gameObject.activeSelf && view.changeCardButton.gameObject.activeSelf);
		Assert.False(view.equipButton.gameObject.activeSelf || view.setHeadiCOBtn.activeSelf);

		// Evolving opens at level 10: a tip, and the detail stays.
		Screens.Click(view.evolveButton);
		Engine.Step();
		Assert.Equal("该功能10级开放！", root.GetComponentInChildren<MsgTipsItem>().label.text);
		Assert.True(view != null);

		// Level-up: the detail closes, the line-up hides, the level-up screen opens on the line-up with the card.
		GameObject mask = view.transform.parent.gameObject;
		Screens.Click(view.levelUpButton);
		Engine.Step();
		Assert.True(view == null && mask == null);
		ViewStub levelUp = lineUp.GetComponentInChildren<ViewStub>();
		Assert.Equal("UICardLevelUp(Clone)", levelUp.name);
		Assert.Same(card, levelUp.info[0]);
		((CardDetailView.VoidDelegate)levelUp.info[1])();
		Assert.Equal(new[] { "parent False", "refresh" }, calls);

		// Change: closes and asks the line-up for another card.
		calls.Clear();
		view = OpenDetail(card, CardDetailViewMode.ALL_BUTTON, calls);
		Screens.Click(view.changeCardButton);
		Engine.Step();
		Assert.True(view == null);
		Assert.Equal(new[] { "parent False", "change" }, calls);

		// At level 10 evolving opens its screen.
		PlayerDataManager.GetInstance().updatePlayerInfo(new Player { level = 10 });
		view = OpenDetail(card, CardDetailViewMode.ALL_BUTTON, calls);
		Screens.Click(view.evolveButton);
		Engine.Step();
		Assert.True(view == null);
		// Index 1, because the level-up screen opened earlier is still under lineUp.
		Assert.Equal("UICardEvolve(Clone)", lineUp.GetComponentsInChildren<ViewStub>()[1].name);
	}

	[Fact]
	public void CardDetailSkillChoiceRefreshesTheSkills()
	{
		PersistentRoot.Root();
		lineUp = new GameObject("lineUp");
		Cards();
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { level = 9 });
		// Not in the line-up.
		Card card = new Card { cardId = 4, symbol = 301, specialSkill = 70 };
		CardDataManager.GetInstance().SetPackageCards(new List<Card> { card });
		// An empty line-up keeps card 4 out of it, so the skill button shows.
		BattleArrayDataManager.GetInstance().SetOrderedBattleArray(new List<BattleArrayItem>());
		BattleArrayDataManager.GetInstance().InitBattleArrayData();
		CardDetailView view = OpenDetail(card, CardDetailViewMode.NO_CHANGE_CARD_BUTTON, new List<string>());
		Assert.True(view.skillBtn.gameObject.activeSelf);
		Assert.False(view.changeCardButton.gameObject.activeSelf);
		// The special skill 70 is added as the third row.
		Assert.Equal(new[] { "0,11,1", "1,12,1", "2,70,1" }, Rows(view.skillTable));
		int iconUpdates = 0;
		view.updateClickIconView = () => iconUpdates++;

		Screens.Click(view.skillBtn);
		// The tips open under the public root, not under lineUp.
		ViewStub tips = PublicGameObject.publicGameObj.GetComponentsInChildren<ViewStub>().Single(v => v.name == "SpecialSkillTips(Clone)");
		Assert.Equal(70, tips.info[0]);
		Assert.Same(card, tips.info[1]);
		// The tips report the chosen skill back.
		((System.Action<object>)tips.info[2])(71);
		Assert.Equal(71, card.specialSkill);
		Assert.Equal(1, iconUpdates);
		Assert.Equal(new[] { "0,11,1", "1,12,1", "2,71,1" }, Rows(view.skillTable));
	}

	[Fact]
	public void IconClickOpensTheDetailOfWhatItShows()
	{
		PersistentRoot.Root();
		Cards();
		DetailPrefabs(2);
		// Added before Icon seals the prefab, since after Seal the prefab carries only the scripts
		// it was given.
		Screens.Prefab<ClickIconShowDetailView>("Prefab/Card/CardIcon");
		GameObject icon = Icon();
		ClickIconShowDetailView detail = icon.GetComponent<ClickIconShowDetailView>();
		// Without detail info set, the click handler stays disabled.
		Assert.False(detail.enabled);

		// A card: its detail, without action buttons.
		detail.SetCardDetailInfo(new Card { cardId = -1, symbol = 301, quality = 2 });
		Assert.True(detail.enabled);
		Screens.Click(icon);
		CardDetailView view = PublicGameObject.publicGameObj.GetComponentInChildren<CardDetailView>();
		// The detail opens as a masked popup, with no line-up parent.
		Assert.NotNull(view.transform.parent.GetComponent<MaskPanel>());
		Assert.Equal("云中君", view.cardName.text);
		Assert.False(view.levelUpButton.gameObject.activeSelf || view.evolveButton.gameObject.activeSelf || view.changeCardButton.gameObject.activeSelf);

		// The last Set*DetailInfo decides: a prop with its count, a sutra.
		Prop prop = new Prop { symbol = 801 };
		detail.SetPropDetailInfo(prop, 3);
		Screens.Click(icon);
		ViewStub propView = PublicGameObject.publicGameObj.GetComponentsInChildren<ViewStub>().Single(v => v.name == "PropInfoDetail(Clone)");
		Assert.Equal(new object[] { prop, 3 }, propView.info);
		Sutra sutra = new Sutra { symbol = 901 };
		detail.SetSutraDetailInfo(sutra);
		Screens.Click(icon);
		Assert.Same(sutra, PublicGameObject.publicGameObj.GetComponentsInChildren<ViewStub>().Single(v => v.name == "SutraDetail(Clone)").info[0]);
	}

	[Fact]
	public void VipItemListsItsGiftPack()
	{
		PersistentRoot.Root();
		Cards("CREATE TABLE vipRule (level INTEGER, description TEXT, vipGiftBox INTEGER)",
			"INSERT INTO vipRule VALUES (0, 'none', 0), (1, 'more', 9001)",
			"CREATE TABLE Goods (symbol INTEGER, goodsSymbol INTEGER, type INTEGER, price INTEGER, listPrice INTEGER)",
			"INSERT INTO Goods VALUES (1, 9001, 1, 300, 600)",
			"CREATE TABLE propsTemplate (symbol INTEGER, name TEXT, mark INTEGER, quality INTEGER)",
			"INSERT INTO propsTemplate VALUES (9001, 'VIP1礼包', 90, 4), (801, '仙丹', 66, 3)",
			"CREATE TABLE Gift (symbol INTEGER, giftAtomSymbol INTEGER)",
			"INSERT INTO Gift VALUES (9001, 51), (9001, 52)",
			"CREATE TABLE GiftAtom (symbol INTEGER, type INTEGER, goodsSymbol INTEGER, amount INTEGER)",
			"INSERT INTO GiftAtom VALUES (51, 1, 301, 1), (52, 3, 801, 5)");
		List<VIPRule> rules = SQLiteDataManager.GetInstance().GetAllVipLevelData();

		// The VIP screen makes one item a level; the gift area holds the grid.
		VIPServiceItemComponent[] items = new VIPServiceItemComponent[2];
		for (int lv = 0; lv < 2; lv++)
		{
			GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/VIP/VIPServiceItem"));
			items[lv] = obj.GetComponent<VIPServiceItemComponent>();
			// Moving the grid under giftArea lets the item show or hide the gifts with that area.
			items[lv].grid.transform.parent = obj.transform.Find("giftArea");
			items[lv].setData(rules[lv]);
		}
		Assert.Equal("VIP0", items[0].vipLevel.text);
		// VIP 0 has gift box 0, so its gift area is hidden.
		Assert.False(items[0].grid.transform.parent.gameObject.activeSelf);

		VIPServiceItemComponent item = items[1];
		Assert.Equal("more", item.vipDesc.text);
		Assert.Equal("VIP1", item.vipLevel.text);
		Assert.Equal("VIP1", item.title.text);
		// Both prices come from the Goods row whose goodsSymbol is the gift box 9001: listPrice
		// 600 and price 300.
		Assert.Equal("600", item.oldPrice.text);
		Assert.Equal("300", item.curPrice.text);
		Assert.Equal(106f, item.getMaxHeight());
		GiftIconComponent[] gifts = item.grid.GetComponentsInChildren<GiftIconComponent>();
		Assert.Equal(2, gifts.Length);
		// Atom 51 is type 1, card 301, so it shows the card's name and art with border2.
		Assert.Equal(new[] { "云中君", "CD_S_7", "1" }, new[] { gifts[0].pname.text, gifts[0].icon.spriteName, gifts[0].count.text });
		Assert.True(gifts[0].border2.gameObject.activeSelf);
		Assert.False(gifts[0].border.gameObject.activeSelf);
		// Atom 52 is type 3, prop 801, so it shows the prop's name, its mark 66 as the icon and a
		// border of quality 3.
		Assert.Equal(new[] { "仙丹", "66", "5", "UI_S_3" }, new[] { gifts[1].pname.text, gifts[1].icon.spriteName, gifts[1].count.text, gifts[1].border.spriteName });
		Assert.True(gifts[1].border.gameObject.activeSelf && gifts[1].count.gameObject.activeSelf);
		Assert.Equal(new Vector3(200, 0, 0), gifts[1].transform.localPosition);
	}
}

/// <summary>
/// Runs on RequestsTest so that the server can answer setHeadImg, and reuses the card rows and
/// OpenDetail of ScreensCardTests.
/// </summary>
public class ScreensCardAvatarTests : RequestsTest
{
	[Fact]
	public void AvatarButtonSetsAKnownCardAsTheHead()
	{
		GameObject root = PersistentRoot.Root();
		root.AddComponent<CommonMesgTips>();
		ScreensCardTests.Cards();
		PlayerDataManager.GetInstance().SetPlayerInfo(new Player { playerId = 77 });
		PlayerDataManager.GetInstance().SetCardHistory(new List<int> { 301 });
		// The illustration screen (curUI 12) shows the button.
		SceneSwitch.curUI = 12;

		// A card never owned: a tip, nothing sent.
		CardDetailView view = ScreensCardTests.OpenDetail(new Card { symbol = 302 }, CardDetailViewMode.NO_BUTTON, new List<string>());
		Assert.True(view.setHeadiCOBtn.activeSelf);
		Screens.Click(view.setHeadiCOBtn);
		Engine.Step();
		Assert.Equal("请先激活此图鉴!", root.GetComponentInChildren<MsgTipsItem>().label.text);
		// Destroying the mask closes this popup before the next one opens.
		Object.Destroy(view.transform.parent.gameObject);

		server.SetReply("logic.playerHandler.setHeadImg", Reply("1"));
		view = ScreensCardTests.OpenDetail(new Card { symbol = 301 }, CardDetailViewMode.NO_BUTTON, new List<string>());
		Screens.Click(view.setHeadiCOBtn);
		GameServer.Received sent = server.WaitFor("logic.playerHandler.setHeadImg");
		Assert.Equal(77, sent.Body.GetProperty("playerId").GetInt32());
		Assert.Equal(301, sent.Body.GetProperty("symbol").GetInt32());
		// The popup closes only after the reply, and the player's headImg becomes the card's
		// symbol.
		Assert.True(Wait(() => view == null));
		Assert.Equal(301, PlayerDataManager.GetInstance().GetPlayerInfo().headImg);
		Assert.Contains("设置头像成功", root.GetComponentsInChildren<MsgTipsItem>().Select(t => t.label.text));
	}
}
