/*
 * Builds and sends battle-array requests: placing a card or an equipment item into a slot,
 * changing sutra slots, and upgrading or clearing card skills. Each slot or equipment submission
 * fills one of the nested payload classes. It serializes that payload with LitJson and sends it to
 * the same updateBattleArray route, so the payloads differ only in one JSON property name (cardId,
 * weapon, armor, assist1 or assist2). SubmitBattleArrayChange and the skill methods instead fill a
 * SimpleJson JsonObject using the private key constants. ItemPos turns zero-based client positions
 * into the one-based slot numbers and key-name tags carried in originalPos.
 */
using UnityEngine;
using NetManager;
using LitJson;
using SimpleJson;

public class BattleArrayDataReq
{
	private BattleArrayDataReq()
	{

	}
	
	/// <summary>
	/// Shared instance, null until GetInstance is first called.
	/// </summary>
	private static BattleArrayDataReq instance = null;
	/// <summary>
	/// Creates the shared instance on the first call and returns that same object afterwards.
	/// Because the constructor is private, this is the only way to obtain one.
	/// </summary>
	public static BattleArrayDataReq GetInstance()
	{
		if (instance == null)
		{
			instance = new BattleArrayDataReq();
		}
		
		return instance;
	}

	//上阵僧人
	//params{1.playerId 卡牌拥有者id 2.slotNo 上阵的卡槽位置 3. cardId 卡片id}
	public void SubmitBattleArrayCard(int playerId , int slotNo , int cardId , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		// originalPos is stored exactly as given. A null ItemPos, such as TransformCardSlotNo
		// returns for an index outside 0-5, is serialized as a null originalPos.
		BattleArrayCardData battleArrayCardData = new BattleArrayCardData(playerId , slotNo , cardId , originalPos);

		string testJson=LitJson.JsonMapper.ToJson(battleArrayCardData);
		
		// The reply is parsed as SubmitDataResult and delivered through eventCallback. The weapon,
		// armor and assist submissions below use this same route.
		ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
	}
	
	//上阵法宝
	//params{1.playerId 卡牌拥有者id 2.slotNo 上阵的卡槽位置 3. weaponId 法宝id}
	public void SubmitBattleArrayWeapon(int playerId , int slotNo , int weaponId , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		// Same flow as SubmitBattleArrayCard, except that the id is written to the weapon property
		// instead of cardId.
		BattleArrayWeaponData battleArrayWeaponData = new BattleArrayWeaponData(playerId , slotNo , weaponId , originalPos);
		
		string testJson=LitJson.JsonMapper.ToJson(battleArrayWeaponData);
		
		ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
	}
	
	//上阵护甲
	//params{1.playerId 卡牌拥有者id 2.slotNo 上阵的卡槽位置 3. armorId 护甲id}
	public void SubmitBattleArrayArmor(int playerId , int slotNo , int armorId , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		BattleArrayArmorData battleArrayArmorData = new BattleArrayArmorData(playerId , slotNo , armorId , originalPos);
		
		string testJson=LitJson.JsonMapper.ToJson(battleArrayArmorData);
		
		ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
	}
	
	//上阵助攻1
	//params{1.playerId 卡牌拥有者id 2.slotNo 上阵的卡槽位置 3. assist1Id 助攻1id}
	public void SubmitBattleArrayAssist1(int playerId , int slotNo , int assist1Id , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		BattleArrayAssist1Data battleArrayAssist1Data = new BattleArrayAssist1Data(playerId , slotNo , assist1Id , originalPos);
		
		string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist1Data);
		
		ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
	}
	
	//上阵助攻2
	//params{1.playerId 卡牌拥有者id 2.slotNo 上阵的卡槽位置 3. assist2Id 助攻2id}
	public void SubmitBattleArrayAssist2(int playerId , int slotNo , int assist2Id , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		BattleArrayAssist2Data battleArrayAssist2Data = new BattleArrayAssist2Data(playerId , slotNo , assist2Id , originalPos);
		
		string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist2Data);
		
		ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
	}


	// 经书换装(1：法宝； 2：护甲； 3：经文1； 4：经文2）
	public void SubmitBattleArraySutraChange(int type ,int playerId , int slotNo ,int sutraId , ItemPos originalPos , EventDispatcher.EventCallback eventCallback)
	{
		// type picks the payload class: 1 is weapon, 2 is armor, 3 is assist1 and 4 is assist2,
		// and sutraId goes into that property. Any other type builds nothing and sends no request,
		// so eventCallback is never handed to the connection.
		if(type == 1)
		{
			BattleArrayWeaponData battleArrayWeaponData = new BattleArrayWeaponData(playerId , slotNo , sutraId , originalPos);
			
			string testJson=LitJson.JsonMapper.ToJson(battleArrayWeaponData);
			
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
		}
		else if(type == 2)
		{
			BattleArrayArmorData battleArrayArmorData = new BattleArrayArmorData(playerId , slotNo , sutraId , originalPos);
			
			string testJson=LitJson.JsonMapper.ToJson(battleArrayArmorData);
			
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
			
		}
		else if(type == 3)
		{
			BattleArrayAssist1Data battleArrayAssist1Data = new BattleArrayAssist1Data(playerId , slotNo , sutraId , originalPos);
			
			string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist1Data);
			
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
			
		}
		else if(type == 4)
		{
			BattleArrayAssist2Data battleArrayAssist2Data = new BattleArrayAssist2Data(playerId , slotNo , sutraId , originalPos);
			
			string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist2Data);
			
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , eventCallback);
		}
	}

	// 经书处换装
	//params{1.playerId 法宝拥有者id 2.battleArrayNo 所在编队的编号 3. sutraSlotNo 经书槽位 4. sutraId 经书id}
	public void SubmitSutraInBattleArray(int playerId , int battleArrayNo , int sutraSlotNo , int sutraId, ItemPos originalPos , EventDispatcher.EventCallback callback)
	{
		// Same mapping as SubmitBattleArraySutraChange, keyed on sutraSlotNo, but battleArrayNo is
		// written into the payload's slotNo property. For example, battleArrayNo 2, sutraSlotNo 3
		// and sutraId 77 send playerId, slotNo 2, assist1 77 and originalPos. Values outside 1-4
		// send nothing.
		if(sutraSlotNo == 1)
		{
			BattleArrayWeaponData battleArrayWeaponData = new BattleArrayWeaponData(playerId , battleArrayNo , sutraId , originalPos);
			
			string testJson=LitJson.JsonMapper.ToJson(battleArrayWeaponData);
			
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , callback);
		}
		else if(sutraSlotNo == 2)
		{
			BattleArrayArmorData battleArrayArmorData = new BattleArrayArmorData(playerId , battleArrayNo , sutraId , originalPos);

			string testJson=LitJson.JsonMapper.ToJson(battleArrayArmorData);

			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , callback);

		}
		else if(sutraSlotNo == 3)
		{
			BattleArrayAssist1Data battleArrayAssist1Data = new BattleArrayAssist1Data(playerId , battleArrayNo , sutraId , originalPos);

			string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist1Data);

			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , callback);

		}
		else if(sutraSlotNo == 4)
		{
			BattleArrayAssist2Data battleArrayAssist2Data = new BattleArrayAssist2Data(playerId , battleArrayNo , sutraId , originalPos);

			string testJson=LitJson.JsonMapper.ToJson(battleArrayAssist2Data);

			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , testJson , callback);
		}

	}


	// 升级技能
	public void UpgradeSkill(int playerId, int cardId, int skillSymbol, EventDispatcher.EventCallback eventCallback)
	{
		// Sends playerId, cardId and propsSymbol (the skill number) to the gainSkill route. The
		// reply is parsed as SkillResultData.
		JsonObject obj = new JsonObject();
		obj[KEY_PLAYER_ID] = playerId;
		obj[KEY_CARD_ID] = cardId;
		// 技能的编号
		obj[KEY_PROPERTY_SYMBOL] =skillSymbol;

		ConnectionManager.GetInstance().RequestData<SkillResultData>("logic.cardHandler.gainSkill" ,obj , eventCallback);
	}

	// 洗练
	public void RemoveSkill(int playerId, int cardId, EventDispatcher.EventCallback eventCallback)
	{
		// Sends the same keys without the skill number to forgetSkill, with the same reply type.
		JsonObject obj = new JsonObject();
		obj[KEY_PLAYER_ID] = playerId;
		obj[KEY_CARD_ID] = cardId;
		
		ConnectionManager.GetInstance().RequestData<SkillResultData>("logic.cardHandler.forgetSkill" ,obj , eventCallback);
	}

	//处理战阵换卡逻辑，将卡放在战阵的空位上
	//params{1.playerId玩家id; 2.slotNo战阵编号; 3.cardId 点击卡id, 4.type操作类型}
	private const string KEY_PLAYER_ID = "playerId";
	private const string KEY_SLOT_NO = "slotNo";
	private const string KEY_CARD_ID = "cardId";
	
	/// <summary>
	/// These strings are also wire names. KEY_WEAPON_ID through KEY_ASSIST2_ID equal the property
	/// names of the nested payload classes, and ItemPos.TransformSutraPos stores them as
	/// sutraPosTag. Changing one changes what is sent for that slot in only some of these paths.
	/// </summary>
	private const string KEY_WEAPON_ID = "weapon";
	private const string KEY_ARMOR_ID = "armor";
	private const string KEY_ASSIST1_ID = "assist1";
	private const string KEY_ASSIST2_ID = "assist2";
	/// <summary>
	/// help1 and help2 have no payload class here. They are sent only through
	/// SubmitBattleArrayChange (types 5 and 6) or as a sutraPosTag.
	/// </summary>
	private const string KEY_AID1_ID = "help1";
	private const string KEY_AID2_ID = "help2";

	private const string KEY_ORIGINAL_POS = "originalPos";  // 位置信息

	// 经书等级
	private const string KEY_PROPERTY_SYMBOL = "propsSymbol";
	/// <summary>
	/// Builds the request by hand rather than through a payload class, so it carries no
	/// originalPos. type 1-6 chooses which key holds id, and any other type, including 0, stores id
	/// under cardId. For example, type 5 with id 42 produces playerId, slotNo and help1 42.
	/// </summary>
	public void SubmitBattleArrayChange(int playerId,int slotNo,int id, int type, EventDispatcher.EventCallback eventCallback)
	{		
		JsonObject obj = new JsonObject();
		obj[KEY_PLAYER_ID] = playerId;
		obj[KEY_SLOT_NO] = slotNo;
		switch ( type )
		{
		case 1:
			obj[KEY_WEAPON_ID] = id;
			break;
		case 2:
			obj[KEY_ARMOR_ID] = id;
			break;
		case 3:
			obj[KEY_ASSIST1_ID] = id;
			break;
		case 4:
			obj[KEY_ASSIST2_ID] = id;
			break;
		case 5:
			obj[KEY_AID1_ID] = id;
			break;
		case 6:
			obj[KEY_AID2_ID] = id;
			break;
		default:
			obj[KEY_CARD_ID] = id;
			break;
		}

		ConnectionManager.GetInstance().RequestData<SubmitDataResult>("logic.battleArrayHandler.updateBattleArray" , obj , eventCallback);
	}
	
	/// <summary>
	/// Payload for placing a card. LitJson writes each public property under its own name, so these
	/// property names are the JSON keys sent.
	/// </summary>
	public class BattleArrayCardData
	{
		public BattleArrayCardData(){}
		
		public BattleArrayCardData(int playerId	 , int slotNo , int cardId , ItemPos originalPos)
		{
			this.playerId = playerId;
			this.slotNo = slotNo;
			this.cardId = cardId;
			this.originalPos = originalPos;
		}
		
		public int playerId
		{ get; set; }
		
		public int slotNo
		{ get; set; }
		
		public int cardId
		{ get; set; }
		
		public ItemPos originalPos
		{ get; set; }
	}
	
	/// <summary>
	/// Same shape as BattleArrayCardData, with the item id held under weapon.
	/// </summary>
	public class BattleArrayWeaponData
	{
		public BattleArrayWeaponData(){}

		public BattleArrayWeaponData(int playerId	 , int slotNo , int weaponId , ItemPos originalPos)
		{
			this.playerId = playerId;
			this.slotNo = slotNo;
			this.weapon = weaponId;
			this.originalPos = originalPos;
		}
		
		public int playerId
		{ get; set; }
		
		public int slotNo
		{ get; set; }
		
		public int weapon
		{ get; set; }
		
		public ItemPos originalPos
		{ get; set; }
	}
	
	/// <summary>
	/// Same shape, with the item id held under armor.
	/// </summary>
	public class BattleArrayArmorData
	{
		public BattleArrayArmorData(){}
		
		public BattleArrayArmorData(int playerId	 , int slotNo , int armorId , ItemPos originalPos)
		{
			this.playerId = playerId;
			this.slotNo = slotNo;
			this.armor = armorId;
			this.originalPos = originalPos;
		}
		
		public int playerId
		{ get; set; }
		
		public int slotNo
		{ get; set; }
		
		public int armor
		{ get; set; }
		
		public ItemPos originalPos
		{ get; set; }
	}
	
	/// <summary>
	/// Same shape, with the item id held under assist1.
	/// </summary>
	public class BattleArrayAssist1Data
	{
		public BattleArrayAssist1Data(){}
		
		public BattleArrayAssist1Data(int playerId	 , int slotNo , int assist1Id , ItemPos originalPos)
		{
			this.playerId = playerId;
			this.slotNo = slotNo;
			this.assist1 = assist1Id;
			this.originalPos = originalPos;
		}
		
		public int playerId
		{ get; set; }
		
		public int slotNo
		{ get; set; }
		
		public int assist1
		{ get; set; }
		
		public ItemPos originalPos
		{ get; set; }
	}
	
	/// <summary>
	/// Same shape, with the item id held under assist2.
	/// </summary>
	public class BattleArrayAssist2Data
	{
		public BattleArrayAssist2Data(){}
		
		public BattleArrayAssist2Data(int playerId	 , int slotNo , int assist2Id , ItemPos originalPos)
		{
			this.playerId = playerId;
			this.slotNo = slotNo;
			this.assist2 = assist2Id;
			this.originalPos = originalPos;
		}
		
		public int playerId
		{ get; set; }
		
		public int slotNo
		{ get; set; }
		
		public int assist2
		{ get; set; }
		
		public ItemPos originalPos
		{ get; set; }
	}

	/// <summary>
	/// Describes where a moved item came from: a one-based card slot and, for equipment, the key
	/// name of the slot it left.
	/// </summary>
	public class ItemPos
	{
		public ItemPos(){}

		public int cardSlotNo{ get; set; }

		public string sutraPosTag{ get; set; }

		/// <summary>
		/// Converts a zero-based slot index to the one-based number that is sent, so 0 gives 1 and
		/// 5 gives 6. Any index outside 0-5 returns null instead of an ItemPos.
		/// </summary>
		public static ItemPos TransformCardSlotNo(int cardSlotNo)
		{
			ItemPos result = null;

			if(cardSlotNo > -1 && cardSlotNo < 6)
			{
				result = new ItemPos();

				result.cardSlotNo = cardSlotNo + 1;
				result.sutraPosTag = null;
			}

			return result;

		}

		/// <summary>
		/// A null input returns null. Otherwise cardSlotNo is shifted to one-based and sutraSlotNo
		/// 1-6 becomes the matching key name; for example, cardSlotNo 2 with sutraSlotNo 4 gives
		/// cardSlotNo 3 and tag assist2. Any other sutraSlotNo still returns an ItemPos, with a
		/// null tag.
		/// </summary>
		public static ItemPos TransformSutraPos(BattleArrayDataManager.SutraPos sutraPos)
		{
			ItemPos result = null;
			if(sutraPos != null)
			{
				result = new ItemPos();
				result.cardSlotNo = sutraPos.cardSlotNo + 1;

				switch(sutraPos.sutraSlotNo)
				{
				case 1:
					result.sutraPosTag = KEY_WEAPON_ID;
					break;
				case 2:
					result.sutraPosTag = KEY_ARMOR_ID;
					break;
				case 3:
					result.sutraPosTag = KEY_ASSIST1_ID;
					break;
				case 4:
					result.sutraPosTag = KEY_ASSIST2_ID;
					break;
				case 5:
					result.sutraPosTag = KEY_AID1_ID;
					break;
				case 6:
					result.sutraPosTag = KEY_AID2_ID;
					break;
				default:
					result.sutraPosTag = null;
					break;
				}

			}

			return result;
		}
	}

	public class BattleArrayUpdateStatus
	{
		/// <summary>
		/// Result code that marks a successful battle-array update.
		/// </summary>
		public const int Sucess = 1;
	}
	
	/// <summary>
	/// Request payload that pairs the player's and opponent's ids and ranks with the player's
	/// formation. The property names become the JSON keys.
	/// </summary>
	public class PVPFormDataReq
	{
		public PVPFormDataReq(){}
		
		public PVPFormDataReq(int _playerId, int _playerRank , int _opponentId , int _opponentRank , Form _battleForm)
		{
			playerId = _playerId;
			opponentId = _opponentId;
			battleForm = _battleForm;
			playerRank = _playerRank;
			opponentRank = _opponentRank;
		}
		
		public int playerId
		{
			get;set;
		}
		
		public int opponentId
		{
			get;set;
		}
		
		public int playerRank
		{
			get;set;
		}
		
		public int opponentRank
		{
			get;set;
		}
		
		public Form battleForm
		{
			get;set;
		}
	}	
	
	/// <summary>
	/// Request payload that pairs the player's id and a friend's id with a formation.
	/// </summary>
	public class InterchangeDataReq
	{
		public InterchangeDataReq(){}
		
		public InterchangeDataReq(int _playerId, int _friendId , Form _battleForm)
		{
			playerId = _playerId;
			friendId = _friendId;
			battleForm = _battleForm;
		}
		
		public int playerId
		{
			get;set;
		}
		
		public int friendId
		{
			get;set;
		}
		
		public Form battleForm
		{
			get;set;
		}
	}

}
