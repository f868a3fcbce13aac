using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// Shared helpers: paths, device, popups and tips, function unlocks, quality and rewards.
/// </summary>
public static class GameUtils
{
	#region paths

	/// <summary>
	/// The writable documents folder, without a trailing "/" (callers add "/" + file name).
	/// </summary>
	public static string GetDocumentsPath()
	{
		return Application.persistentDataPath;
	}

	/// <summary>
	/// The writable folder with a trailing "/" (callers add the file name directly).
	/// </summary>
	public static string getPersistentPath()
	{
		return Application.persistentDataPath + "/";
	}

	/// <summary>
	/// The packaged assets folder (StreamingAssets), without a trailing "/".
	/// </summary>
	public static string GetAssetPath()
	{
		return Application.streamingAssetsPath;
	}

	#endregion

	#region device and app

	/// <summary>
	/// -1 no network, 1 carrier data, 2 local network (wifi).
	/// </summary>
	public static int CheckNetWork()
	{
		switch (Application.internetReachability)
		{
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			return 1;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			return 2;
		default:
			return -1;
		}
	}

	/// <summary>
	/// A random code of letters and digits (GlobalConfig.randomNum, signed into each request).
	/// </summary>
	public static string GenerateCheckCode(int length)
	{
		const string chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
		System.Random random = new System.Random();
		StringBuilder code = new StringBuilder();
		for (int i = 0; i < length; i++)
		{
			code.Append(chars[random.Next(chars.Length)]);
		}
		return code.ToString();
	}

	public static string GetDeviceID()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}

	public static string GetDeviceName()
	{
		return SystemInfo.deviceModel;
	}

	/// <summary>
	/// "1.2.3" gives 123, as LoginManagerController reads the major part.
	/// </summary>
	public static int ConvertVersionInt(string version)
	{
		return Convert.ToInt32(version.Replace(".", string.Empty));
	}

	public static void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}

	/// <summary>
	/// Not written: the game's config encoding is not part of this code.
	/// </summary>
	public static string StringDecoding(string encoded)
	{
		throw new NotSupportedException("GameUtils.StringDecoding: the game's config encoding is not written here.");
	}

	/// <summary>
	/// Saves PlayerPrefsManager's data to PlayerPrefs.
	/// </summary>
	public static void SetPlayerPrefs()
	{
		PlayerPrefsManager.GetInstance().SetData();
	}

	public static void UnLoadAsset()
	{
		Resources.UnloadUnusedAssets();
	}

	#endregion

	#region login and data

	/// <summary>
	/// Back to the login scene, as after being logged in elsewhere: disconnect, clear the data,
	/// drop the persistent root, load the first scene.
	/// </summary>
	public static void GoToLogin()
	{
		ConnectionManager.GetInstance().ReLoginAndDisconnect();
		ClearAllData();
		RemovePublicgameobject();
		SceneSwitch.GetInstance().toLogin();
	}

	/// <summary>
	/// Clears the player's cached data in the managers.
	/// </summary>
	public static void ClearAllData()
	{
		PlayerDataManager.GetInstance().ClearAll();
		CardDataManager.GetInstance().ClearAll();
		PropDataManager.GetInstance().ClearAll();
		PillDataManager.GetInstance().ClearAll();
		SutraDataManager.GetInstance().ClearAll();
		BattleArrayDataManager.GetInstance().ClearAll();
		BattleArrayShowDataManager.GetInstance().ClearAll();
		BattleArrayOtherDataManager.GetInstance().clearAll();
		DupDataManager.GetInstance().ClearAll();
		MarketDataManager.GetInstance().ClearAll();
		FactionDataManager.GetInstance().ClearAll();
		ChatDataManager.GetInstance().ClearAll();
		GuideController.GetInstance().ClearAll();
	}

	/// <summary>
	/// Destroys the persistent root; the first scene brings a new one.
	/// </summary>
	public static void RemovePublicgameobject()
	{
		if (PublicGameObject.publicGameObj != null)
		{
			GameObject.Destroy(PublicGameObject.publicGameObj);
		}
	}

	/// <summary>
	/// The role data the SDK adapters read: roleId, roleName, roleLevel, vipLevel, soulstone, zoneId,
	/// zoneName (the chosen server).
	/// </summary>
	public static JsonData GetPlayerInfoJson()
	{
		Player player = PlayerDataManager.GetInstance().GetPlayerInfo();
		PlayerPrefsData prefs = PlayerPrefsManager.GetInstance().playerData;
		JsonData json = new JsonData();
		json["roleId"] = player.playerId;
		json["roleName"] = player.nickname;
		json["roleLevel"] = player.level;
		json["vipLevel"] = player.vipLevel;
		json["soulstone"] = player.soulStone;
		json["zoneId"] = prefs.serverId;
		json["zoneName"] = prefs.servername;
		return json;
	}

	#endregion

	#region popups and tips

	/// <summary>
	/// Shows popup on a mask (PopupTools) at the given panel depth; isModel: whether a click on the
	/// mask closes it.
	/// </summary>
	public static void PopupComponent(GameObject popup, GameObject parent = null, bool isModel = true, int depth = 1000)
	{
		PopupTools.PopupComponent(popup, parent, isModel);
		UIPanel panel = popup.GetComponent<UIPanel>();
		if (panel != null)
		{
			panel.depth = depth;
		}
	}

	/// <summary>
	/// Removes a popup shown by PopupComponent, with its mask.
	/// </summary>
	public static void removePopupComponent(GameObject popup)
	{
		PopupTools.removePopupComponent(popup);
	}

	/// <summary>
	/// Shows msg in the common tips (CommonMesgTips) for seconds.
	/// </summary>
	public static void showTipsMsg(string msg, float seconds)
	{
		EventDispatcher.GetInstance().DispatchEvent(CommonMesgTips.SHOW_COMM_MSG_TIPS, new CommonMesgTips.ShowMsg(msg, seconds));
	}

	#endregion

	#region function unlocks

	/// <summary>
	/// True when the function (FunctionLevel symbol, an OpenFunConstant id) is open at the player's
	/// level; a function with no row is open. When closed and showTips, tipsFormat is shown with the
	/// opening level. arg3 (-1 from HomeTipsManager) is not used.
	/// </summary>
	public static bool checkOpenFunction(int functionId, bool showTips, string tipsFormat, int arg3 = 0)
	{
		FunctionLevel function = SQLiteDataManager.GetInstance().getOpenFunctionById(functionId);
		if (function == null || PlayerDataManager.GetInstance().GetPlayerInfo().level >= function.openLevel)
		{
			return true;
		}
		if (showTips)
		{
			showTipsMsg(string.Format(tipsFormat, function.openLevel), 2f);
		}
		return false;
	}

	/// <summary>
	/// True when the function opens at exactly the player's current level (a new unlock to show).
	/// </summary>
	public static bool checkShowTips(int functionId)
	{
		List<FunctionLevel> functions = SQLiteDataManager.GetInstance().getFunctionLevel(PlayerDataManager.GetInstance().GetPlayerInfo().level);
		for (int i = 0; i < functions.Count; i++)
		{
			if (functions[i].symbol == functionId)
			{
				return true;
			}
		}
		return false;
	}

	#endregion

	#region cards, skills and rewards

	/// <summary>
	/// The quality tier (1 white .. 6 orange) of a stored quality. src holds no other mapping, so the
	/// stored value is the tier.
	/// </summary>
	public static int getQuality(int quality)
	{
		return quality;
	}

	/// <summary>
	/// src holds no weights for the fight power, so each value counts once.
	/// </summary>
	public static int CalculateFightPower(int blood, int atk, int phyDef, int magicDef, int critRate, int opposeCrit, int critMultiple, int specialPower, float cardSpecialPower)
	{
		return blood + atk + phyDef + magicDef + critRate + opposeCrit + critMultiple + specialPower + (int)cardSpecialPower;
	}

	/// <summary>
	/// Element name of a card vocation 1..4 (water, fire, wind, thunder); others are empty.
	/// </summary>
	public static string GetVocation(int vocation)
	{
		switch (vocation)
		{
		case 1:
			return CNString.CardProfessionName.PROFESSION_1;
		case 2:
			return CNString.CardProfessionName.PROFESSION_2;
		case 3:
			return CNString.CardProfessionName.PROFESSION_3;
		case 4:
			return CNString.CardProfessionName.PROFESSION_4;
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// The atlas of the small card icons ("CD_S_" + mark), beside the sutra and prop icon atlases.
	/// </summary>
	public static UIAtlas LoadCardIconAtlas(int mark)
	{
		return Resources.Load<UIAtlas>("Art/IconAtlas/Cards/CardIconAtlas");
	}

	/// <summary>
	/// One entry {skill type, id, active} per type: 0 normal, 1 major, 2 special skill (1 = active),
	/// 3 one per attribute skill of the card's mark (active once the card reaches its quality).
	/// </summary>
	public static List<List<int>> PrepareSkillsInfo(Card card, int[] skillTypes)
	{
		List<List<int>> result = new List<List<int>>();
		for (int i = 0; i < skillTypes.Length; i++)
		{
			switch (skillTypes[i])
			{
			case SkillType.NormalSkillType:
				result.Add(new List<int> { SkillType.NormalSkillType, card.normalSkill, 1 });
				break;
			case SkillType.MajorSkillType:
				result.Add(new List<int> { SkillType.MajorSkillType, card.majorSkill, 1 });
				break;
			case SkillType.SpecialSkillType:
				result.Add(new List<int> { SkillType.SpecialSkillType, card.specialSkill, 1 });
				break;
			case SkillType.AttrSkillType:
				CardAttrAddData attrAdd = SQLiteDataManager.GetInstance().GetCardAttrAddDataByMardId(card.mark);
				if (attrAdd == null)
				{
					break;
				}
				for (int j = 0; j < attrAdd.attr.Count; j++)
				{
					if (attrAdd.attr[j] > 0)
					{
						int active = attrAdd.quality[j] <= getQuality(card.quality) ? 1 : 0;
						result.Add(new List<int> { SkillType.AttrSkillType, attrAdd.attr[j], active });
					}
				}
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// True when the player can evolve the card now: a rule for its quality, below its talent's highest
	/// quality (CardEvolutionLimite), the level, the soul power, the item and enough other free cards
	/// of its mark at the consumed quality.
	/// </summary>
	public static bool CheckEvolveEnablement(Card card)
	{
		EvolveRequire require = CardEvolveCalculalte.GetInstance().CalculateRequirement(card);
		if (require == null || card.level < require.minLevel)
		{
			return false;
		}
		CardEvolutionLimite limit = SQLiteDataManager.GetInstance().GetCardEvolutionLimit(card.talent);
		if (limit != null && card.quality >= limit.maxQuality)
		{
			return false;
		}
		if (PlayerDataManager.GetInstance().GetPlayerInfo().soulPower < require.magicPower)
		{
			return false;
		}
		if (require.prop > 0 && PropDataManager.GetInstance().GetPropTotalNumberBySymbol(require.prop) < require.propNo)
		{
			return false;
		}
		List<Card> cards = CardDataManager.GetInstance().GetCardsExcludeBattleArray(true);
		int count = 0;
		for (int i = 0; i < cards.Count; i++)
		{
			if (cards[i].cardId != card.cardId && cards[i].mark == card.mark && cards[i].quality == require.cardQuality)
			{
				count++;
			}
		}
		return count >= require.cardNum;
	}

	/// <summary>
	/// True when the sprite skill's needs ("symbol_count|...") are met: the items in the package
	/// (need type prop) or the cards in the card history (need type card).
	/// </summary>
	public static bool CanActive(int skillSymbol)
	{
		SpriteSkillData data = SQLiteDataManager.GetInstance().GetSpriteSkillData(skillSymbol);
		if (data == null || string.IsNullOrEmpty(data.needs))
		{
			return false;
		}
		string[] needs = data.needs.Split('|');
		for (int i = 0; i < needs.Length; i++)
		{
			string[] row = needs[i].Split('_');
			int symbol = int.Parse(row[0]);
			if (data.needtype == SpriteSkillNeedType.CardType)
			{
				if (!PlayerDataManager.GetInstance().GetCardHistory().Contains(symbol))
				{
					return false;
				}
			}
			else if (PropDataManager.GetInstance().GetPropTotalNumberBySymbol(symbol) < int.Parse(row[1]))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The level-gift row that comes next: the first whose level (element 0) is above level, else the
	/// last row.
	/// </summary>
	public static int[] GetNextGiftLevelInfo(int[][] levelGifts, int level)
	{
		for (int i = 0; i < levelGifts.Length; i++)
		{
			if (levelGifts[i][0] > level)
			{
				return levelGifts[i];
			}
		}
		return levelGifts[levelGifts.Length - 1];
	}

	/// <summary>
	/// {soul stone, soul power} of a gift's atoms.
	/// </summary>
	public static int[] getStoneAndMoney(int giftId)
	{
		int[] result = new int[2];
		List<Gift> gifts = SQLiteDataManager.GetInstance().GetGiftBaseDataList(giftId);
		for (int i = 0; i < gifts.Count; i++)
		{
			GiftAtom atom = SQLiteDataManager.GetInstance().GetGiftAtomData(gifts[i].giftAtomSymbol);
			if (atom == null)
			{
				continue;
			}
			if (atom.goodsSymbol == GlobalConfig.SOUL_STONE_SYMBOL)
			{
				result[0] += atom.amount;
			}
			else if (atom.goodsSymbol == GlobalConfig.SOUL_POWER_SYMBOL)
			{
				result[1] += atom.amount;
			}
		}
		return result;
	}

	/// <summary>
	/// Total count of the dropped item propSymbol in a settlement.
	/// </summary>
	public static int GetAmountFromProps(SettleAccount settle, int propSymbol)
	{
		int amount = 0;
		if (settle.props != null)
		{
			for (int i = 0; i < settle.props.Count; i++)
			{
				if (settle.props[i].symbol == propSymbol)
				{
					amount += settle.props[i].count;
				}
			}
		}
		return amount;
	}

	/// <summary>
	/// Puts a level-up gift's contents in the player's package (the one caller passes isAdd true).
	/// </summary>
	public static void AddAwardToPackge(BoxGiftData gift, bool isAdd)
	{
		if (gift.cards != null) CardDataManager.GetInstance().AddCardsInPackage(gift.cards);
		if (gift.sutras != null) SutraDataManager.GetInstance().AddSutrasInPackage(gift.sutras);
		if (gift.props != null) PropDataManager.GetInstance().AddPackagProps(gift.props);
		if (gift.fusions != null) FusionDataManager.GetInstance().AddFusionNumber(gift.fusions);
	}

	/// <summary>
	/// Adds a drop icon (BaseRes.RES_DROP_AWAED_PREFAB) to the grid for one reward: type 1 card,
	/// 2 sutra, 3..5 item, 6 fusion (as GiftAtom types), symbol the config id, num the amount.
	/// </summary>
	public static void addDropToContent(GameObject grid, int type, int symbol, bool showName, int num)
	{
		string name = string.Empty;
		int mark = 0, quality = 0, fusionType = 0;
		if (type == 1)
		{
			CardBaseData card = SQLiteDataManager.GetInstance().GetCardBySymbol(symbol);
			if (card == null) return;
			name = card.name; mark = card.resourceId; quality = card.quality;
		}
		else if (type == 2)
		{
			Sutra sutra = SQLiteDataManager.GetInstance().GetSutraBySymbol(symbol);
			if (sutra == null) return;
			name = sutra.name; mark = sutra.GetResId(); quality = sutra.quality;
		}
		else if (type >= 3 && type <= 5)
		{
			Prop prop = SQLiteDataManager.GetInstance().GetPropBySymbol(symbol);
			if (prop == null) return;
			name = prop.name; mark = prop.mark; quality = prop.quality;
		}
		else if (type == 6)
		{
			Fusion fusion = SQLiteDataManager.GetInstance().GetFusionBySymbol(symbol);
			if (fusion == null) return;
			name = fusion.name; mark = fusion.mark; quality = fusion.quality; fusionType = fusion.type;
		}
		GameObject icon = NGUITools.AddChild(grid, ResManager.LoadRes(BaseRes.RES_DROP_AWAED_PREFAB) as GameObject);
		GiftIconComponent giftIcon = icon.GetComponent<GiftIconComponent>();
		giftIcon.setIconInfo(name, mark, quality, type, fusionType, num);
		giftIcon.isShowName(showName);
	}

	#endregion

	#region transforms and containers

	/// <summary>
	/// Finds a descendant of parent by name, depth first.
	/// </summary>
	public static Transform FindTransform(Transform parent, string childName)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == childName)
			{
				return child;
			}
			Transform found = FindTransform(child, childName);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Destroys every child of container.
	/// </summary>
	public static void ClearContainer(GameObject container)
	{
		Transform tf = container.transform;
		for (int i = tf.childCount - 1; i >= 0; i--)
		{
			Transform child = tf.GetChild(i);
			// Detached first: Destroy only takes effect at the end of the frame.
			child.parent = null;
			GameObject.Destroy(child.gameObject);
		}
	}

	public static void ClearUIGrideList(GameObject container, UIGrid grid)
	{
		ClearContainer(container);
		grid.Reposition();
	}

	/// <summary>
	/// Angle in degrees, about z, of the direction from one point to another (0 = along +x).
	/// </summary>
	public static float getRotateAngel(Vector3 from, Vector3 to)
	{
		return (float)(Math.Atan2(to.y - from.y, to.x - from.x) * 180.0 / Math.PI);
	}

	/// <summary>
	/// "{0}:{1}:{2}"-style text of hours, minutes and seconds, two digits each.
	/// </summary>
	public static string getTimeStr(int seconds, string format)
	{
		return string.Format(format, (seconds / 3600).ToString("00"), (seconds % 3600 / 60).ToString("00"), (seconds % 60).ToString("00"));
	}

	#endregion
}
