/*
 * Caches the game's configuration tables in memory and answers lookups over them. The single
 * shared instance, made on the first GetInstance call, sets the data path from its flag and then
 * pairs each typed list with an SQLiteBaseDBManager in RegisterList. initDbData runs as a Unity
 * coroutine and asks each manager, in registration order, to fill its list. It then closes the
 * database, derives the pile-card symbols and the VIP cap, and calls finishCallback. Most lookups
 * afterwards scan one cached list and take the first matching row, so lookups made before loading
 * finishes see empty lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using UnityEngine;

public class SQLiteDataManager
{
    private static SQLiteDataManager instance = null;
    /// <summary>
    /// Creates the instance on the first call with the flag "cardgame". Later calls return that
    /// same object, so every caller shares one set of cached tables.
    /// </summary>
    public static SQLiteDataManager GetInstance()
    {
        if(instance == null)
        {
            instance = new SQLiteDataManager("cardgame");
        }
        return instance;
    }
    /// <summary>
    /// Set at the start of initDbData rather than at the end. Any later run of the coroutine, even
    /// one started while the first is still yielding, skips the loading loop and only invokes
    /// finishCallback.
    /// </summary>
    bool loaded = false;
    /// <summary>
    /// Invoked at the end of every initDbData run, whether or not that run loaded anything. It is
    /// only called if it has been assigned by the time the coroutine reaches its end.
    /// </summary>
    public DownLoadMananger.DownFinish finishCallback;

    /// <summary>
    /// Kept from the constructor and handed to DBDataUtil to set the persistent path.
    /// </summary>
    private string dbFlag;


    /// <summary>
    /// Holds one loader per table. initDbData walks it in index order and then clears it, so the
    /// loaders live only until the first load completes.
    /// </summary>
    private List<DBBase> dblist = new List<DBBase>();

    /// <summary>
    /// Holds the symbols of cards whose vocation is 5. It is filled once, after cardList has
    /// loaded, and isPileCard checks membership here.
    /// </summary>
    private List<int> pileSymbol = new List<int>();

    private List<StoryConfig> storyList = new List<StoryConfig>();

    private List<StoryItem> storyItemList = new List<StoryItem>();

    private List<Formation> formationList = new List<Formation>();

    private List<FormationUpgrade> formationUpgradeList = new List<FormationUpgrade>();

    private List<IllustrationData> illustrationList = new List<IllustrationData>();

    private List<Gift> giftList = new List<Gift>();

    private List<GiftAtom> giftAtomList = new List<GiftAtom>();

    private List<Prop> propList = new List<Prop>();

    private List<CardQualityRule> quilityRulList = new List<CardQualityRule>();

    private List<CardUpgradeRule> cardExpList = new List<CardUpgradeRule>();

    /// <summary>
    /// Two loaders are handed this same list, the "cardTemplate" one and the "monster" one, so card
    /// lookups by symbol search rows from both.
    /// </summary>
    private List<CardBaseData> cardList = new List<CardBaseData>();

    private List<Sutra> sutraList = new List<Sutra>();

    private List<CardEvolutionRule> evolutionList = new List<CardEvolutionRule>();

    private List<InstanceDescription> instanceList = new List<InstanceDescription>();

    private List<Skill> skillList = new List<Skill>();

    private List<Recharge> rechargeList = new List<Recharge>();

    private List<VIPRule> vipRulelist = new List<VIPRule>();

    private List<Goods> goodsList = new List<Goods>();

    private List<SutraRefine> sutraRefineList = new List<SutraRefine>();

    private List<SmallGame> smallGameList = new List<SmallGame>();

    private List<TaskData> taskDBDataList = new List<TaskData>();

    private List<Fusion> fusionList = new List<Fusion>();

    private List<FunctionLevel> functionList = new List<FunctionLevel>();

    private List<PlayerUpgradeRule> playerUpgradeList = new List<PlayerUpgradeRule>();

    private List<CostRuleData> costRuleList = new List<CostRuleData>();

    private List<SutraUpgradeRule> sutraUpgradeList = new List<SutraUpgradeRule>();

    private List<GuideData> guildList = new List<GuideData>();

    private List<Plot> plotList = new List<Plot>();

    private List<NameLib> nameLib = new List<NameLib>();

    private List<KeyWordsFilter> keyWordsFilter = new List<KeyWordsFilter>();

    private List<Music> musicList = new List<Music>();

    private List<AreaData> areaList = new List<AreaData>();

    private List<PvpRankRule> rankAwardList = new List<PvpRankRule>();

    private List<Buff> buffList = new List<Buff>();

    private List<FactionRuleData> factionRuleList = new List<FactionRuleData>();

    private List<miniGameMap> miniGameMapList = new List<miniGameMap>();

    private List<SutraSell> sutraSellList = new List<SutraSell>();
    //技能等级上线数据
    private List<QualityMaxLimit> skillMax = new List<QualityMaxLimit>();
    private List<CardEvolutionLimite> cardEvolutionList = new List<CardEvolutionLimite>();

    private List<SynthesizeRule> synthesizeRuleList = new List<SynthesizeRule>();

    private List<LuckWheelData> luckyWheelList = new List<LuckWheelData>();

    private List<SignGiftCfgData> signGiftList = new List<SignGiftCfgData>();

    private List<TowerCfgData> towerCfgList = new List<TowerCfgData>();
    //精灵技能
    private List<SpriteSkillData> spriteSkillList = new List<SpriteSkillData>();

    private List<OnLineGiftData> onlineGiftList = new List<OnLineGiftData>();

    private List<CardAttrAddData> cardAttrAddList = new List<CardAttrAddData>();

    private List<AttrConfigData> attrConfigList = new List<AttrConfigData>();

    private List<XianYuanData> xianYuanDataList = new List<XianYuanData>();

    private List<XianYuanConfigData> xianYuanConfigList = new List<XianYuanConfigData>();

    private List<AreaStar> areaStarList = new List<AreaStar>();

    private List<Constants> constantsList = new List<Constants>();

    private List<ScrollContent> scrollCtxList = new List<ScrollContent>();

    private List<FindDragonDBData> findDragonList = new List<FindDragonDBData>();

    private List<GiftAwardData> giftAwardList = new List<GiftAwardData>();

    private List<GiftMonthAwardData> giftMonthAwardList = new List<GiftMonthAwardData>();

    private List<CardLevelRule> cardLevelList = new List<CardLevelRule>();

    private List<Novel> novelList = new List<Novel>();

    private List<QteData> qteDataList = new List<QteData>();
    //华丽礼包
    private List<SplendidGiftData> splendidGiftList = new List<SplendidGiftData>();

    private List<SplendidLevelData> splendidLevelList = new List<SplendidLevelData>();

    private List<SplendidTreasureData> splendidTreasureList = new List<SplendidTreasureData>();
    //华丽礼包结束

    private List<SplendidOpenRuleData> splendidOpenRuleList = new List<SplendidOpenRuleData>();

    private List<SplendidAwardData> splendidAwardDataList = new List<SplendidAwardData>();

    /// <summary>
    /// The persistent path is set before RegisterList, so it is in place before any loader is built
    /// or run.
    /// </summary>
    public SQLiteDataManager(string flag)
    {
        dbFlag = flag;
        DBDataUtil.getInstance().setPerSistentPath(dbFlag);
        GLogger.Log("persistentFilePath---=" + flag);

        RegisterList();
    }

    /// <summary>
    /// Each entry binds a prototype row object, the list it fills, and a name string or null.
    /// Registration order is load order in initDbData, so a table that must load after another has
    /// to be added later in this method.
    /// </summary>
    private void RegisterList()
    {
        dblist.Add(new SQLiteBaseDBManager<Music>(new Music(), musicList, null));
        dblist.Add(new SQLiteBaseDBManager<StoryConfig>(new StoryConfig(), storyList, null));
        dblist.Add(new SQLiteBaseDBManager<SynthesizeRule>(new SynthesizeRule(), synthesizeRuleList, "synthesizeRule"));
        dblist.Add(new SQLiteBaseDBManager<Formation>(new Formation(), formationList, "formTemplate"));
        dblist.Add(new SQLiteBaseDBManager<FormationUpgrade>(new FormationUpgrade(), formationUpgradeList, "formUpgrade"));
        dblist.Add(new SQLiteBaseDBManager<IllustrationData>(new IllustrationData(), illustrationList, "illustration"));
        dblist.Add(new SQLiteBaseDBManager<Gift>(new Gift(), giftList, null));
        dblist.Add(new SQLiteBaseDBManager<GiftAtom>(new GiftAtom(), giftAtomList, null));
        dblist.Add(new SQLiteBaseDBManager<Prop>(new Prop(), propList, "propsTemplate"));
        dblist.Add(new SQLiteBaseDBManager<CardQualityRule>(new CardQualityRule(), quilityRulList, null));
        dblist.Add(new SQLiteBaseDBManager<CardUpgradeRule>(new CardUpgradeRule(), cardExpList, null));
        dblist.Add(new SQLiteBaseDBManager<CardBaseData>(new CardBaseData(), cardList, "cardTemplate"));
        // This is the second loader into cardList. GetCardBySymbol returns whichever matching row
        // the list holds first.
        dblist.Add(new SQLiteBaseDBManager<CardBaseData>(new CardBaseData(), cardList, "monster"));
        dblist.Add(new SQLiteBaseDBManager<Sutra>(new Sutra(), sutraList, null));
        dblist.Add(new SQLiteBaseDBManager<CardEvolutionRule>(new CardEvolutionRule(), evolutionList, null));
        dblist.Add(new SQLiteBaseDBManager<InstanceDescription>(new InstanceDescription(), instanceList, "instance"));

        dblist.Add(new SQLiteBaseDBManager<Skill>(new Skill(), skillList, null));

        dblist.Add(new SQLiteBaseDBManager<Recharge>(new Recharge(), rechargeList, null));
        dblist.Add(new SQLiteBaseDBManager<VIPRule>(new VIPRule(), vipRulelist, "vipRule"));
        dblist.Add(new SQLiteBaseDBManager<Goods>(new Goods(), goodsList, null));
        dblist.Add(new SQLiteBaseDBManager<SutraRefine>(new SutraRefine(), sutraRefineList, null));
        dblist.Add(new SQLiteBaseDBManager<SmallGame>(new SmallGame(), smallGameList, "minGame"));
        dblist.Add(new SQLiteBaseDBManager<TaskData>(new TaskData(), taskDBDataList, "taskTemplate"));
        dblist.Add(new SQLiteBaseDBManager<Fusion>(new Fusion(), fusionList, "fusionTemplate"));
        dblist.Add(new SQLiteBaseDBManager<FunctionLevel>(new FunctionLevel(), functionList, null));
        dblist.Add(new SQLiteBaseDBManager<PlayerUpgradeRule>(new PlayerUpgradeRule(), playerUpgradeList, null));
        dblist.Add(new SQLiteBaseDBManager<SutraUpgradeRule>(new SutraUpgradeRule(), sutraUpgradeList, null));
        dblist.Add(new SQLiteBaseDBManager<CostRuleData>(new CostRuleData(), costRuleList, "costRule"));
        dblist.Add(new SQLiteBaseDBManager<GuideData>(new GuideData(), guildList, null));
        dblist.Add(new SQLiteBaseDBManager<StoryItem>(new StoryItem(), storyItemList, "plotAtom"));
        dblist.Add(new SQLiteBaseDBManager<Plot>(new Plot(), plotList, null));
        dblist.Add(new SQLiteBaseDBManager<NameLib>(new NameLib(), nameLib, null));
        dblist.Add(new SQLiteBaseDBManager<KeyWordsFilter>(new KeyWordsFilter(), keyWordsFilter, null));
        //这个在前面
        dblist.Add(new SQLiteBaseDBManager<AreaData>(new AreaData(), areaList, "area"));
        dblist.Add(new SQLiteBaseDBManager<PvpRankRule>(new PvpRankRule(), rankAwardList, "pvpRankRule"));
        dblist.Add(new SQLiteBaseDBManager<Buff>(new Buff(), buffList, null));
        dblist.Add(new SQLiteBaseDBManager<FactionRuleData>(new FactionRuleData(), factionRuleList, "factionRule"));
        dblist.Add(new SQLiteBaseDBManager<miniGameMap>(new miniGameMap(), miniGameMapList, null));
        dblist.Add(new SQLiteBaseDBManager<SutraSell>(new SutraSell(), sutraSellList, "sutraSellRule"));
        dblist.Add(new SQLiteBaseDBManager<QualityMaxLimit>(new QualityMaxLimit(), skillMax, null));
        dblist.Add(new SQLiteBaseDBManager<CardEvolutionLimite>(new CardEvolutionLimite(), cardEvolutionList, null));

        dblist.Add(new SQLiteBaseDBManager<LuckWheelData>(new LuckWheelData(), luckyWheelList, "luckywheel"));
        //这个表要在关卡2之后加载Area关卡
        dblist.Add(new SQLiteBaseDBManager<AreaStar>(new AreaStar(), areaStarList, "areaStar"));

        dblist.Add(new SQLiteBaseDBManager<SignGiftCfgData>(new SignGiftCfgData(), signGiftList, "signgiftCfg"));

        dblist.Add(new SQLiteBaseDBManager<TowerCfgData>(new TowerCfgData(), towerCfgList, "towerCfg"));

        dblist.Add(new SQLiteBaseDBManager<Constants>(new Constants(), constantsList, "constants"));

        dblist.Add(new SQLiteBaseDBManager<SpriteSkillData>(new SpriteSkillData(), spriteSkillList, "lingqiSkill"));

        dblist.Add(new SQLiteBaseDBManager<OnLineGiftData>(new OnLineGiftData(), onlineGiftList, "online_gift"));

        dblist.Add(new SQLiteBaseDBManager<CardAttrAddData>(new CardAttrAddData(), cardAttrAddList, "card_attr_add"));

        dblist.Add(new SQLiteBaseDBManager<AttrConfigData>(new AttrConfigData(), attrConfigList, "attr_config"));

        dblist.Add(new SQLiteBaseDBManager<XianYuanData>(new XianYuanData(), xianYuanDataList, "card_xian_yuan"));

        dblist.Add(new SQLiteBaseDBManager<XianYuanConfigData>(new XianYuanConfigData(), xianYuanConfigList, "card_xian_yuan_config"));
        
        dblist.Add(new SQLiteBaseDBManager<ScrollContent>(new ScrollContent(), scrollCtxList, "scrollcontent"));

        dblist.Add(new SQLiteBaseDBManager<FindDragonDBData>(new FindDragonDBData(), findDragonList, "xun_long_jue_config"));

        dblist.Add(new SQLiteBaseDBManager<CardLevelRule>(new CardLevelRule(), cardLevelList, null));

        dblist.Add(new SQLiteBaseDBManager<Novel>(new Novel(), novelList, null));
    }
	


    /// <summary>
    /// Returns an IEnumerator so Unity can run it as a coroutine. Each yield waits for the end of
    /// the current frame before the next table is read, so loading is spread one table per frame
    /// instead of blocking a single frame.
    /// </summary>
    public IEnumerator initDbData()
    {

        if (!loaded)
        {
            loaded = true;
            
            for (int i = 0; i < dblist.Count; i++)
            {
                                yield return new WaitForEndOfFrame();

                dblist[i].GetDataFromDB();

            }
            // Runs only after every loader has read its table. The BundleManager counters mark
            // this stage as done, and the connection held by DBDataUtil is closed, so no loader
            // may read after this point.
            BundleManager.otherLoadedNum = 1;
            BundleManager.loadedNum++;
            DBDataUtil.getInstance().CloseDB();
			//卡牌不消耗表
			for(int i=0;i<cardList.Count;i++)
			{
				// This runs after the loop because cardList is complete only once both card
				// loaders have run. Recording vocation-5 symbols here lets isPileCard answer
				// without rescanning the cards.
				if(cardList[i].vocation==5)
				{
					pileSymbol.Add(cardList[i].symbol);
				}
			}
			// Uses the level of the last VIP row (see GetMaxVipLevel), which is 0 if the VIP table
			// loaded nothing.
			GlobalConfig.VIP_MAX = GetMaxVipLevel();
            // Drops the loaders after use; the loaded flag means they are never needed again.
            dblist.Clear();
        }
        if (finishCallback != null)
        {
            finishCallback();
        }
    }

    /// <summary>
    /// Matches on the star level and on only the first element of part. part must hold at least one
    /// element, or indexing it throws. Returns the first matching row or null.
    /// </summary>
    public SutraSell GetSutraSellDataByStarLevelAndPart(int starLevel, int[] part)
    {
        for (int i = 0; i < sutraSellList.Count; i++)
        {
            if (sutraSellList[i].starLevel == starLevel && sutraSellList[i].part == part[0])
            {
                return sutraSellList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Resolves a map in three steps. getSmallGameData picks the SmallGame row (type 2 shifts the
    /// symbol), its gameLevel string is split on '|' into candidate map ids, and one id is drawn at
    /// random and looked up in miniGameMapList. For example, "11|12|13" yields three candidates,
    /// and Random.Range(0, 3) picks index 0, 1 or 2. Logs an error and returns null when the drawn
    /// id has no map row.
    /// </summary>
    public string GetMiniGameMap(int type, int level)
    {
        string Map = null;
        SmallGame smallData = null;
        GLogger.Log("type--" + type + "---level" + level);

        smallData = getSmallGameData((int)type, level);
        char[] splitchar1 = { '|' };
        // The count argument is the string's length, which is never fewer than the number of
        // pieces, so every '|' splits.
        string[] gameLevels = smallData.gameLevel.Split(splitchar1, smallData.gameLevel.Length);

        // Unity's integer Random.Range excludes its upper bound, so the index always stays inside
        // gameLevels.
        int index = UnityEngine.Random.Range(0, gameLevels.Length);

        // Each piece must be a plain integer, since int.Parse throws otherwise.
        int mapId = int.Parse(gameLevels[index]);
        GLogger.Log("mapId" + mapId);
        for (int i = 0; i < miniGameMapList.Count; ++i)
        {
            if (miniGameMapList[i].symbol == mapId)
            {
                Map = miniGameMapList[i].map;
                GLogger.Log("Map--" + Map);
                return Map;
            }
        }
        GLogger.LogError("关卡不存在");
        return null;
    }

    public FactionRuleData GetFactionRuleDataByLevel(int level)
    {
        for (int i = 0; i < factionRuleList.Count; i++)
        {
            if (factionRuleList[i].level == level)
            {
                return factionRuleList[i];
            }
        }
        return null;
    }

    public Fusion GetFusionBySymbol(int symbol)
    {
        for (int i = 0; i < fusionList.Count; i++)
        {
            if (fusionList[i].symbol == symbol)
            {
                return fusionList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Rare rows are inserted at the front and the others are appended, so rare rows come first.
    /// Because each rare row goes to index 0, rare rows end up in reverse table order: rows R1, N1,
    /// R2 of the type give R2, R1, N1.
    /// </summary>
    public List<Fusion> GetFusionsByType(int type)
    {
        List<Fusion> list = new List<Fusion>();
        for (int i = 0; i < fusionList.Count; i++)
        {
            if (fusionList[i].type == type)
            {
                if (fusionList[i].isRare == 1)
                {
                    list.Insert(0, fusionList[i]);
                }
                else
                {
                    list.Add(fusionList[i]);
                }
            }
        }
        return list;
    }

    public TaskData GetTaskDataBySymbol(int symbol)
    {
        for (int i = 0; i < taskDBDataList.Count; i++)
        {
            if (taskDBDataList[i].symbol == symbol)
            {
                return taskDBDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the content string of the first story row with the id, or null.
    /// </summary>
    public string GetStoryList(int id)
    {
        for (int i = 0; i < storyList.Count; i++)
        {
            if (storyList[i].id == id)
            {
                return storyList[i].content;

            }
        }
        return null;
    }
    //获取阵型的列表
    public List<Formation> GetFormationList()
    {
        // Keeps only rows with formType 0. A new list is built on each call, so callers may change
        // it without touching the cache.
        List<Formation> formlist = new List<Formation>();
        for (int i = 0; i < formationList.Count; i++)
        {
            if (formationList[i].formType == 0)
            {
                formlist.Add(formationList[i]);
            }
        }
        return formlist;
    }

    /// <summary>
    /// Both subject and type must match. The result is a fresh list, empty when nothing matches.
    /// </summary>
    public List<IllustrationData> GetIllustrationData(int subject, int type)
    {
        List<IllustrationData> illustrations = new List<IllustrationData>();
        for (int i = 0; i < illustrationList.Count; i++)
        {
            IllustrationData data = illustrationList[i];
            if (data.subject == subject && data.type == type)
            {
                illustrations.Add(data);
            }
        }
        return illustrations;
    }

    public GiftAwardData GetGiftAwardData(int day)
    {
        for (int i = 0; i < giftAwardList.Count; i++)
        {
            GiftAwardData data = giftAwardList[i];
            if (data.day == day)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the cached list itself, so changes made by the caller alter what later lookups see.
    /// </summary>
    public List<GiftMonthAwardData> GetAllGiftMonthAwardData()
    {
        return giftMonthAwardList;
    }

    public GiftMonthAwardData GetGiftMonthAwardData(int month)
    {
        for (int i = 0; i < giftMonthAwardList.Count; i++)
        {
            if (giftMonthAwardList[i].month == month)
            {
                return giftMonthAwardList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// A gift symbol can span several rows, and all of them are returned in table order.
    /// GetAllGiftDetailData shows how they are expanded into atoms.
    /// </summary>
    public List<Gift> GetGiftBaseDataList(int symbol)
    {
        List<Gift> gifts = new List<Gift>();
        for (int i = 0; i < giftList.Count; i++)
        {
            Gift gift = giftList[i];
            if (gift.symbol == symbol)
            {
                gifts.Add(gift);
            }
        }
        return gifts;
    }

    /// <summary>
    /// Logs the missing symbol before returning null.
    /// </summary>
    public GiftAtom GetGiftAtomData(int symbol)
    {
        for (int i = 0; i < giftAtomList.Count; i++)
        {
            if (giftAtomList[i].symbol == symbol)
            {
                return giftAtomList[i];
            }
        }
        GLogger.Log(" do not have the gift  Atom" + symbol);
        return null;
    }

    public Prop GetPropBySymbol(int symbol)
    {
        for (int i = 0; i < propList.Count; i++)
        {
            if (propList[i].symbol == symbol)
            {
                return propList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Looks up by typeValue rather than symbol. If several props share a typeValue, the first in
    /// table order is returned.
    /// </summary>
    public Prop GetPropByTypeValue(int typeValue)
    {
        for (int i = 0; i < propList.Count; i++)
        {
            if (propList[i].typeValue == typeValue)
            {
                return propList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Maps a card level to the name on its level rule, or null when the level is not configured.
    /// </summary>
    public string GetCardStateName(int level)
    {
        for (int i = 0; i < cardLevelList.Count; i++)
        {
            CardLevelRule rule = cardLevelList[i];
            if (rule.level == level)
            {
                return rule.name;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns 0, not null, for a quality with no rule, so callers get a zero cap.
    /// </summary>
    public int GetCardMaxLevel(int quality)
    {
        for (int i = 0; i < quilityRulList.Count; i++)
        {
            CardQualityRule rule = quilityRulList[i];
            if (rule.quality == quality)
            {
                return rule.maxLevel;
            }
        }
        return 0;
    }

    public string GetNovelName(int novelId)
    {
        for (int i = 0; i < novelList.Count; i++)
        {
            Novel novel = novelList[i];
            if (novel.novelId == novelId)
            {
                return novel.name;
            }
        }
        return null;
    }

    /// <summary>
    /// Each CardUpgradeRule row holds one experience column per quality, and the column is chosen
    /// by reflection. The property read is named "quality" plus the quality after
    /// GameUtils.getQuality maps it: a mapped value of 3 reads quality3 on the row for the given
    /// level. The mapped value must name an existing public property whose value unboxes to int,
    /// because GetProperty returns null for an unknown name and the cast requires an int. Returns 0
    /// when no row has the level.
    /// </summary>
    public int GetNeedExpInCurrentLevel(int level, int quality)
    {
        for (int i = 0; i < cardExpList.Count; i++)
        {
            CardUpgradeRule cur = cardExpList[i];
            if (cur.level == level)
            {
                System.Type type = cur.GetType();
                quality = GameUtils.getQuality(quality);
                System.Reflection.PropertyInfo info = type.GetProperty("quality" + quality);
                return (int)info.GetValue(cur, null);
            }
        }
        return 0;
    }

    public CardBaseData GetCardBySymbol(int symbol)
    {
        for (int i = 0; i < cardList.Count; i++)
        {
            CardBaseData data = cardList[i];
            if (data.symbol == symbol)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Logs when no sutra matches. GetAllGiftDetailData can reach this for a gift atom whose
    /// goodsSymbol names no sutra.
    /// </summary>
    public Sutra GetSutraBySymbol(int symbol)
    {
        for (int i = 0; i < sutraList.Count; i++)
        {
            Sutra data = sutraList[i];
            if (data.symbol == symbol)
            {
                return data;
            }
        }
        GLogger.Log("Sutra do not exist");
        return null;
    }

    public Sutra GetSutraById(int sutraId)
    {
        for (int i = 0; i < sutraList.Count; i++)
        {
            Sutra data = sutraList[i];
            if (data.sutraId == sutraId)
            {
                return data;
            }
        }
        return null;
    }

    public Music GetMusicBaseDataList(int musicids)
    {
        for (int i = 0; i < musicList.Count; i++)
        {
            Music music = musicList[i];
            if (music.musicId == musicids)
            {
                return music;

            }
        }
        return null;
    }

    /// <summary>
    /// Filters by mark only and keeps one card per mark. markList records the marks already taken,
    /// so the first card in cardList order with each requested mark is returned and later cards
    /// with that mark are skipped. For marks {7, 9} and cards A(7), B(9), C(7), the result is A, B.
    /// The result follows cardList order, not the order of the marks array.
    /// </summary>
    public List<CardBaseData> GetCardByMarkAndQuality(int[] marks)
    {
        List<CardBaseData> resultList = new List<CardBaseData>();
        List<int> markList = new List<int>();
        for (int i = 0; i < cardList.Count; i++)
        {
            CardBaseData data = cardList[i];
            for (int j = 0; j < marks.Length; j++)
            {
                if (data.mark == marks[j] && markList.IndexOf(data.mark)<0)
                {
                    markList.Add(data.mark);
                    resultList.Add(data);
                }
            }
        }
        return resultList;
    }
    /// <summary>
    /// Matches currentQuality, whereas GetMaxPillLevel below matches the quality field of the same
    /// rows.
    /// </summary>
    public CardEvolutionRule GetCardEvolveInfoFromLocalDB(int quality)
    {
        for (int i = 0; i < evolutionList.Count; i++)
        {
            CardEvolutionRule rule = evolutionList[i];
            if (rule.currentQuality == quality)
            {
                return rule;
            }
        }
        return null;
    }

    /// <summary>
    /// Falls back to 1, not 0, when no evolution row has the quality.
    /// </summary>
    public int GetMaxPillLevel(int quality)
    {
        for (int i = 0; i < evolutionList.Count; i++)
        {
            if (evolutionList[i].quality == quality)
            {
                return evolutionList[i].maxPillLevel;
            }
        }
        return 1;
    }

    public CardBaseData GetCardByMarkAndQuality(int mark, int quality)
    {
        for (int i = 0; i < cardList.Count; ++i)
        {
            CardBaseData data = cardList[i];
            if (data.mark == mark && data.quality == quality)
            {
                return data;
            }
        }
        return null;
    }

    public InstanceDescription GetInstanceDesc(int id)
    {
        for (int i = 0; i < instanceList.Count; i++)
        {
            InstanceDescription data = instanceList[i];
            if (data.symbol == id)
            {
                return data;
            }
        }
        return null;
    }

    public Formation GetFormation(int symbol)
    {
        for (int i = 0; i < formationList.Count; i++)
        {
            Formation data = formationList[i];
            if (data.symbol == symbol)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// level defaults to 1, so a call with only a symbol gets that formation's level-1 row.
    /// </summary>
    public FormationUpgrade GetFormationUpgrade(int symbol, int level = 1)
    {
        for (int i = 0; i < formationUpgradeList.Count; i++)
        {
            FormationUpgrade data = formationUpgradeList[i];
            if (data.symbol == symbol && data.level == level)
            {
                return data;
            }
        }
        return null;
    }
    /// <summary>
    /// Starts from the last row and moves to any row of this symbol whose level is equal or higher,
    /// so the last of its highest-level rows is returned. The list must not be empty.
    /// </summary>
    public FormationUpgrade GetMaxFormationUpgrade(int symbol)
    {
        // The starting pick is the last row, whatever its symbol. A row is accepted when it has
        // the symbol and the current pick either has another symbol or a level no higher. Rows
        // (A,1), (B,1), (A,3), (A,2) with symbol A start at (A,2). (A,1) fails because 2 <= 1 is
        // false, (A,3) passes, and (A,2) fails because 3 <= 2 is false, so the result is (A,3).
        // With no row of the symbol, the last row is returned unchanged.
        FormationUpgrade formUp = formationUpgradeList[formationUpgradeList.Count - 1];
        for (int i = 0; i < formationUpgradeList.Count; i++)
        {
            if (formationUpgradeList[i].symbol == symbol && (formUp.symbol != symbol || formUp.level <= formationUpgradeList[i].level))
            {
                formUp = formationUpgradeList[i];
            }
        }
        return formUp;
    }

    /// <summary>
    /// Skill rows can share a symbol across levels, as GetSkillByIdAndLevel shows, so this returns
    /// whichever of them comes first in the table.
    /// </summary>
    public Skill GetSkillById(int symbol)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            Skill data = skillList[i];
            if (data.symbol == symbol)
            {
                return data;
            }
        }
        return null;
    }

    public Skill GetSkillByIdAndLevel(int skillId, int skillLevel)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            Skill data = skillList[i];
            if (data.level == skillLevel && data.symbol == skillId)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// A level of 0 acts as a wildcard and returns the first row with the mark. Any other level
    /// requires both mark and level to match.
    /// </summary>
    public Skill GetSkillByMarkAndLevel(int mark, int level = 0)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            Skill data = skillList[i];
            if (data.mark == mark)
            {
                if (level == 0)
                {
                    return data;
                }
                else
                {
                    if (data.level == level)
                        return data;
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Returns the description from the first row with the symbol, under the same first-row rule as
    /// GetSkillById.
    /// </summary>
    public string GetSkillDescriptionById(int skillId)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            Skill data = skillList[i];
            if (data.symbol == skillId)
            {
                return data.description;
            }
        }
        return null;
    }

    /// <summary>
    /// Selects level-1 rows with skillType 2 and hands each back through Skill.Clone rather than as
    /// the cached row.
    /// </summary>
    public List<Skill> GetSpriteSkill()
    {
        List<Skill> spriteList = new List<Skill>();
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].skillType == 2 && skillList[i].level == 1)
            {
                spriteList.Add(skillList[i].Clone());
            }
        }
        return spriteList;
    }

    /// <summary>
    /// Returns the cached list itself rather than a copy.
    /// </summary>
    public List<Recharge> GetAllRechargeData()
    {
        return rechargeList;
    }

    public Recharge GetRechargeDataByType(int type)
    {
        for (int i = 0; i < rechargeList.Count; i++)
        {
            if (rechargeList[i].type == type)
            {
                return rechargeList[i];
            }
        }
        return null;
    }

    public List<VIPRule> GetAllVipLevelData()
    {
        return vipRulelist;
    }

    public VIPRule GetVIPDataByVIPLevel(int vipLevel)
    {
        for (int i = 0; i < vipRulelist.Count; i++)
        {
            if (vipRulelist[i].level == vipLevel)
            {
                return vipRulelist[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Keeps the rows that grant sutra upgrade times and whose description text for them is not the
    /// empty string.
    /// </summary>
    public List<VIPRule> GetVIPDataByUpgradeTimes()
    {
        List<VIPRule> upgradeVipList = new List<VIPRule>();
        for (int i = 0; i < vipRulelist.Count; i++)
        {
            if (vipRulelist[i].sutraUpgradeTimes > 0 && vipRulelist[i].sutraUpgradeTimesDesc != string.Empty)
            {
                upgradeVipList.Add(vipRulelist[i]);
            }
        }
        return upgradeVipList;
    }

    /// <summary>
    /// Builds a fresh list of every goods row of the type, in table order.
    /// </summary>
    public List<Goods> GetAllMarketPropsData(int type)
    {
        List<Goods> goodsbaseList = new List<Goods>();
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods data = goodsList[i];
            if (data.type == type)
            {
                goodsbaseList.Add(data);
            }
        }
        return goodsbaseList;
    }

    /// <summary>
    /// Matches on the goods row's own symbol. The overloads below match on goodsSymbol together
    /// with a type instead.
    /// </summary>
    public Goods GetMarketDataBySymbol(int goodsTabSymbol)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods data = goodsList[i];
            if (data.symbol == goodsTabSymbol)
            {
                return data;
            }
        }
        return null;
    }

    public Goods GetMarketDataByGoodsSymbol(int goodsSymbol, int type)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods data = goodsList[i];
            if (data.goodsSymbol == goodsSymbol && data.type == type)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Accepts a row whose type equals either value; the first such row in table order wins.
    /// </summary>
    public Goods GetMarketDataByGoodsSymbol(int goodsSymbol, int type1, int type2)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            Goods data = goodsList[i];
            if (data.goodsSymbol == goodsSymbol)
            {
                if (data.type == type1 || data.type == type2)
                    return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Expands a gift into display records in two passes. First, every gift row with the symbol is
    /// joined to every gift atom whose symbol equals its giftAtomSymbol, in gift-row order. Then
    /// each atom becomes a GiftDetailInfoData by its type: 1 reads a card, 2 a sutra, 3, 4 or 5 a
    /// prop, and 6 a fusion. Atoms of any other type, or whose goodsSymbol has no template, add
    /// nothing, so the result can be shorter than the atom list.
    /// </summary>
    public List<GiftDetailInfoData> GetAllGiftDetailData(int symbol)
    {
        List<GiftAtom> atomList = new List<GiftAtom>();
        for (int i = 0; i < giftList.Count; i++)
        {
            if (giftList[i].symbol == symbol)
            {
                for (int j = 0; j < giftAtomList.Count; j++)
                {
                    if (giftList[i].giftAtomSymbol == giftAtomList[j].symbol)
                    {
                        atomList.Add(giftAtomList[j]);
                    }
                }
            }
        }
        List<GiftDetailInfoData> little = new List<GiftDetailInfoData>();
        GiftAtom atom = null;
        GiftDetailInfoData data = null;
        for (int i = 0; i < atomList.Count; i++)
        {
            atom = atomList[i];
            if (atom.type == 1)
            {
                // For cards, the display mark comes from resourceId, and the symbol copied is the
                // template's own.
                CardBaseData card = GetCardBySymbol(atom.goodsSymbol);
                if (card != null)
                {
                    data = new GiftDetailInfoData();
                    data.mark = card.resourceId;
                    data.name = card.name;
                    data.desc = card.description;
                    data.quality = card.quality;
                    data.propType = atom.type;
                    data.num = atom.amount;
                    data.symbol = card.symbol;
                    little.Add(data);
                }
            }
            else if (atomList[i].type == 3 || atomList[i].type == 4 || atomList[i].type == 5)
            {
                Prop prop = GetPropBySymbol(atom.goodsSymbol);
                if (prop != null)
                {
                    data = new GiftDetailInfoData();
                    data.mark = prop.mark;
                    data.name = prop.name;
                    data.desc = prop.description;
                    data.quality = prop.quality;
                    data.propType = atom.type;
                    data.num = atom.amount;
                    data.symbol = prop.symbol;
                    little.Add(data);
                }
            }
            else if (atomList[i].type == 2)
            {
                Sutra sutra = GetSutraBySymbol(atom.goodsSymbol);
                if (sutra != null)
                {
                    data = new GiftDetailInfoData();
                    // Sutra rows supply their mark through GetResId rather than a field.
                    data.mark = sutra.GetResId();
                    data.name = sutra.name;
                    data.desc = sutra.description;
                    data.quality = sutra.quality;
                    data.propType = atom.type;
                    data.num = atom.amount;
                    data.symbol = sutra.symbol;
                    little.Add(data);
                }
            }
            else if (atomList[i].type == 6)
            {
                Fusion fusion = GetFusionBySymbol(atom.goodsSymbol);
                if (fusion != null)
                {
                    data = new GiftDetailInfoData();
                    data.mark = fusion.mark;
                    data.name = fusion.name;
                    data.desc = fusion.description;
                    data.quality = fusion.quality;
                    data.propType = atom.type;
                    data.num = atom.amount;
                    // Only fusion entries set data.type, which is copied from the fusion row.
                    data.type = fusion.type;
                    data.symbol = fusion.symbol;
                    little.Add(data);
                }
            }
        }
        return little;
    }


    /// <summary>
    /// Type 2 shifts the symbol by 5, so both kinds are read from one table. Type 2 with symbol 3
    /// reads row 8, while any other type with symbol 3 reads row 3.
    /// </summary>
    public SmallGame getSmallGameData(int type, int symbol)
    {
        int id = symbol;
        if (type == 2)
        {
            id += 5;
        }
        GLogger.Log("type--" + type + "symbol" + symbol);
        for (int i = 0; i < smallGameList.Count; i++)
        {
            SmallGame smallGame = smallGameList[i];
            if (smallGame.symbol == id)
            {
                return smallGame;
            }
        }
        return null;
    }

    public SutraRefine GetSutraRefineInfo(int stars)
    {
        for (int i = 0; i < sutraRefineList.Count; i++)
        {
            SutraRefine data = sutraRefineList[i];
            if (data.starLevel == stars)
            {
                return data;
            }
        }
        return null;
    }

    public QteData getQteData(int symbol)
    {
        for (int i = 0; i < qteDataList.Count; i++)
        {
            QteData data = qteDataList[i];
            if (data.symbol == symbol)
            {
                return data;
            }
        }
        return null;
    }
    /// <summary>
    /// Uses an exact match on openLevel, so only functions that open at exactly this player level
    /// are returned, not every function open up to it.
    /// </summary>
    public List<FunctionLevel> getFunctionLevel(int playerLevel)
    {
        List<FunctionLevel> functions = new List<FunctionLevel>();
        for (int i = 0; i < functionList.Count; i++)
        {
            FunctionLevel functionLevel = functionList[i];
            if (functionLevel.openLevel == playerLevel)
            {
                functions.Add(functionLevel);
            }
        }
        return functions;
    }

    /// <summary>
    /// Sorts the shared functionList in place first, so after the first call every other lookup
    /// over that list also sees the new order. It then collects, in that order, up to num rows
    /// whose openLevel is at or above playerLevel. A num of 0 or less gives an empty list.
    /// </summary>
    public List<FunctionLevel> getFunctions(int playerLevel, int num)
    {
        //为了数据的顺序正确，需要重新的排序。
        functionList.Sort(FunctionLevel.SortByLevel);

        List<FunctionLevel> functions = new List<FunctionLevel>();
        for (int i = 0; i < functionList.Count && functions.Count < num; i++)
        {
            FunctionLevel functionLevel = functionList[i];
            if (functionLevel.openLevel >= playerLevel)
            {
                functions.Add(functionLevel);
            }
        }
        return functions;
    }

    public FunctionLevel getOpenFunctionById(int functionId)
    {
        for (int i = 0; i < functionList.Count; i++)
        {
            if (functionList[i].symbol == functionId)
            {
                return functionList[i];
            }
        }
        return null;
    }

    public PlayerUpgradeRule getPlayerUpgradeInfo(int level)
    {
        for (int i = 0; i < playerUpgradeList.Count; i++)
        {
            PlayerUpgradeRule data = playerUpgradeList[i];
            if (data.level == level)
            {
                return data;
            }
        }
        return null;
    }

    public PlayerUpgradeRule getPlayerUpgradeInfoByMaxBoy(int maxBoy)
    {
        for (int i = 0; i < playerUpgradeList.Count; i++)
        {
            PlayerUpgradeRule data = playerUpgradeList[i];
            if (data.maxBoy == maxBoy)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Among the rows for exactly this playerLevel, keeps the one with the highest level. The
    /// strict &gt; keeps the first of several equal levels, unlike getCardMaxUpgradeInfo. Returns
    /// null when the player level has no rows.
    /// </summary>
    public SutraUpgradeRule getSutraMaxUpgradeInfo(int playerLevel)
    {
        SutraUpgradeRule upgradeRule = null;
        for (int i = 0; i < sutraUpgradeList.Count; i++)
        {
            SutraUpgradeRule data = sutraUpgradeList[i];
            if (data.playerLevel == playerLevel)
            {
                if (upgradeRule == null)
                {
                    upgradeRule = data;
                }
                else
                {
                    if (data.level > upgradeRule.level)
                    {
                        upgradeRule = data;
                    }
                }
            }
        }
        return upgradeRule;
    }

    public SutraUpgradeRule GetSutraUpgradeDataByLevel(int sutraLevel)
    {
        for (int i = 0; i < sutraUpgradeList.Count; i++)
        {
            if (sutraUpgradeList[i].level == sutraLevel)
            {
                return sutraUpgradeList[i];
            }
        }
        return null;
    }



    /// <summary>
    /// Runs the same scan as getSutraMaxUpgradeInfo but with &gt;=, so among rows sharing the
    /// highest level the last in table order is kept. Rows at playerLevel 10 with levels 20, 25, 25
    /// yield the second 25 row.
    /// </summary>
    public CardUpgradeRule getCardMaxUpgradeInfo(int playerLevel)
    {
        CardUpgradeRule upgradeRule = null;
        for (int i = 0; i < cardExpList.Count; i++)
        {
            CardUpgradeRule data = cardExpList[i];
            if (data.playerLevel == playerLevel)
            {
                if (upgradeRule == null)
                {
                    upgradeRule = data;
                }
                else
                {
                    if (data.level >= upgradeRule.level)
                    {
                        upgradeRule = data;
                    }
                }
            }
        }
        return upgradeRule;
    }

    /// <summary>
    /// Matches times exactly; a times value with no row gives null.
    /// </summary>
    public CostRuleData GetCostRuleDataByTimes(int times)
    {
        for (int i = 0; i < costRuleList.Count; i++)
        {
            if (costRuleList[i].times == times)
            {
                return costRuleList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Reads the set built at the end of initDbData. Before that the set is empty, and every symbol
    /// answers false.
    /// </summary>
    public bool isPileCard(int symbol)
    {
        return pileSymbol.IndexOf(symbol) >= 0;
    }

    public GuideData GetGuideData(int guildId)
    {
        for (int i = 0; i < guildList.Count; i++)
        {
            if (guildList[i].guideId == guildId)
            {
                return guildList[i];
            }
        }
        return null;
    }

    public StoryItem getStoryItem(int storyId)
    {
        for (int i = 0; i < storyItemList.Count; i++)
        {
            if (storyItemList[i].symbol == storyId)
            {
                return storyItemList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Collects the plot rows for the plot id, orders them with PlotCompare, and maps each to its
    /// StoryItem through ploatAtomSymbol. Rows whose atom has no StoryItem are dropped, so the
    /// result can be shorter than the plot. Each mapping rescans storyItemList, so the cost grows
    /// with plot rows times story items.
    /// </summary>
    public List<StoryItem> getStoryItems(int plotId)
    {
        List<Plot> plotListNew = new List<Plot>();
        for (int i = 0; i < plotList.Count; i++)
        {
            if (plotList[i].symbol == plotId)
            {
                plotListNew.Add(plotList[i]);
            }
        }
        plotListNew.Sort(new PlotCompare());
        List<StoryItem> storys = new List<StoryItem>();
        for (int i = 0; i < plotListNew.Count; i++)
        {
            StoryItem story = getStoryItem(plotListNew[i].ploatAtomSymbol);
            if (story != null)
            {
                storys.Add(story);
            }
        }
        return storys;
    }

    public NameLib GetNameLib(int symbol)
    {
        for (int i = 0; i < nameLib.Count; i++)
        {
            if (nameLib[i].symbol == symbol)
            {
                return nameLib[i];
            }
        }
        return null;
    }

    public KeyWordsFilter GetKeyWords(int symbol)
    {
        for (int i = 0; i < keyWordsFilter.Count; i++)
        {
            if (keyWordsFilter[i].symbol == symbol)
            {
                return keyWordsFilter[i];
            }
        }
        return null;
    }

    public AreaData GetAreaListData(int symbol)
    {
        for (int i = 0; i < areaList.Count; i++)
        {
            if (areaList[i].symbol == symbol)
            {
                return areaList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Builds a new list of every area of the type, in table order.
    /// </summary>
    public List<AreaData> GetAreaListByType(int type)
    {
        List<AreaData> areaResult = new List<AreaData>();
        for (int i = 0; i < areaList.Count; i++)
        {
            if (areaList[i].type == type)
            {
                areaResult.Add(areaList[i]);
            }
        }
        return areaResult;
    }

    /// <summary>
    /// Each rule covers ranks from highRank up to lowRank inclusive, where highRank is the smaller
    /// number. With highRank 1 and lowRank 10, rank 5 matches. Overlapping ranges resolve to the
    /// first row.
    /// </summary>
    public PvpRankRule GetRankingAwardData(int rank)
    {
        for (int i = 0; i < rankAwardList.Count; i++)
        {
            if (rank <= rankAwardList[i].lowRank && rank >= rankAwardList[i].highRank)
            {
                return rankAwardList[i];
            }
        }
        return null;
    }
    public Buff GetBuffBySymbol(int symbol)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].symbol == symbol)
            {
                return buffList[i];
            }
        }
        return null;
    }

    public QualityMaxLimit GetQualityMaxLimit(int cardQuality)
    {
        for (int i = 0; i < skillMax.Count; i++)
        {
            if (skillMax[i].quality == cardQuality)
            {
                return skillMax[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Takes the level of the last row in list order, which is the largest level only if the table
    /// lists levels in rising order. Returns 0 when the list is empty. initDbData stores the result
    /// in GlobalConfig.VIP_MAX.
    /// </summary>
    public int GetMaxVipLevel()
    {
        if (vipRulelist != null && vipRulelist.Count > 0)
            return vipRulelist[vipRulelist.Count - 1].level;
        return 0;
    }

    public CardEvolutionLimite GetCardEvolutionLimit(int talent)
    {
        //卡牌等级上线数据
        for (int i = 0; i < cardEvolutionList.Count; i++)
        {
            if (cardEvolutionList[i].talent == talent)
            {
                return cardEvolutionList[i];
            }
        }
        return null;
    }

    public List<SynthesizeRule> GetSynthesizeRule()
    {
        return synthesizeRuleList;
    }

    public List<SynthesizeRule> GetSynthesizeRuleByType(int type)
    {
        List<SynthesizeRule> resultList = new List<SynthesizeRule>();
        for (int i = 0; i < synthesizeRuleList.Count; i++)
        {
            if (synthesizeRuleList[i].type == type)
            {
                resultList.Add(synthesizeRuleList[i]);
            }
        }
        return resultList;
    }

    public SynthesizeRule GetSynthesizeRuleBySymbol(int symbol)
    {
        for (int i = 0; i < synthesizeRuleList.Count; i++)
        {
            if (synthesizeRuleList[i].symbol == symbol)
            {
                return synthesizeRuleList[i];
            }
        }
        return null;
    }

    public List<LuckWheelData> GetLuckWheelData()
    {
        return luckyWheelList;
    }

    public FindDragonDBData GetFindDragonDataById(int id)
    {
        for (int i = 0; i < findDragonList.Count; i++)
        {
            if (findDragonList[i].id == id)
            {
                return findDragonList[i];
            }
        }
        return null;
    }

    public AreaStar GetAreaStar(int symbol)
    {
        for (int i = 0; i < areaStarList.Count; i++)
        {
            if (areaStarList[i].areaSymbol == symbol)
            {
                return areaStarList[i];
            }
        }
        return null;
    }

    public List<SignGiftCfgData> GetSignGiftCfgDataList()
    {
        return signGiftList;
    }

    /// <summary>
    /// Returns a fresh list of the sign-in rows for the month, in table order. An unknown month
    /// gives an empty list.
    /// </summary>
    public List<SignGiftCfgData> GetSignGiftCfgByMonth(int month)
    {
        List<SignGiftCfgData> signList = new List<SignGiftCfgData>();
        for (int i = 0; i < signGiftList.Count; i++)
        {
            if (month == signGiftList[i].month)
            {
                signList.Add(signGiftList[i]);
            }
        }
        return signList;
    }

    /// <summary>
    /// Floors are 1-based positions in list order, not a field lookup: floor 1 is row 0, and a
    /// floor equal to the count is the last row. Values below 1 or above the count give null.
    /// </summary>
    public TowerCfgData GetTowerCfgByFloor(int floor)
    {
        if (floor > towerCfgList.Count || floor <= 0)
        {
            return null;
        }
        else
        {
            return towerCfgList[floor - 1];
        }
    }

    /// <summary>
    /// Keeps the floors whose boxAwardId is not 0, in list order.
    /// </summary>
    public List<TowerCfgData> GetTowerCfgWithBoxAward()
    {
        List<TowerCfgData> cfgList = new List<TowerCfgData>();
        for (int i = 0; i < towerCfgList.Count; i++)
        {
            if (towerCfgList[i].boxAwardId != 0)
            {
                cfgList.Add(towerCfgList[i]);
            }
        }
        return cfgList;
    }

    public List<TowerCfgData> GetTowerCfg()
    {
        return towerCfgList;
    }

    /// <summary>
    /// The floor count is the row count, matching the positional mapping in GetTowerCfgByFloor.
    /// </summary>
    public int GetTowerTotalFloor()
    {
        return towerCfgList.Count;
    }

    /// <summary>
    /// Shorthand that fixes the value type to ConstType.IntType.
    /// </summary>
    public int GetConstInt(int symbol)
    {
        return GetConstInt(symbol, ConstType.IntType);
    }

    /// <summary>
    /// A constant is identified by both its ID and its value type. The value string must parse as
    /// an integer, since int.Parse throws otherwise. Returns -1 when no row matches, so a stored -1
    /// looks the same as a missing constant.
    /// </summary>
    public int GetConstInt(int symbol, int types)
    {
        for (int i = 0; i < constantsList.Count; i++)
        {
            if (constantsList[i].ID == symbol && constantsList[i].fileldValueType == types)
            {
                return int.Parse(constantsList[i].fieldValue);
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns string.Empty rather than null when nothing matches.
    /// </summary>
    public string GetConstStr(int symbol, int types)
    {
        for (int i = 0; i < constantsList.Count; i++)
        {
            if (constantsList[i].ID == symbol && constantsList[i].fileldValueType == types)
            {
                return constantsList[i].fieldValue;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Draws an index with NGUITools.RandomRange between 0 and Count - 1 and returns that row's
    /// content. With no rows it returns string.Empty instead of indexing.
    /// </summary>
    public string GetScrollCtxRandom()
    {
        int rd = NGUITools.RandomRange(0, scrollCtxList.Count - 1);
        if (scrollCtxList.Count > 0)
        {
            return scrollCtxList[rd].content;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Splits the value of every matching row on '|' and appends the integers, so several matching
    /// rows are concatenated in table order. "3|5|7" gives {3, 5, 7}, and no match gives an empty
    /// array. Every piece must be an integer.
    /// </summary>
    public int[] GetConstInts(int symbol, int types)
    {
        List<int> result = new List<int>();
        for (int i = 0; i < constantsList.Count; i++)
        {
            if (constantsList[i].ID == symbol && constantsList[i].fileldValueType == types)
            {
                string[] valueStrArray = constantsList[i].fieldValue.Split(new char[] { '|' });
                for (int j = 0; j < valueStrArray.Length; j++)
                {
                    result.Add(int.Parse(valueStrArray[j]));
                }
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Parses the first matching row into a jagged array, where '|' separates inner arrays and '_'
    /// separates numbers within one. "1_2|3_4_5" gives {{1, 2}, {3, 4, 5}}. Every piece, including
    /// any empty piece between separators, goes to int.Parse, which throws on non-integers. Returns
    /// null when no row matches.
    /// </summary>
    public int[][] GetConstDyadicArray(int symbol, int types)
    {
        for (int i = 0; i < constantsList.Count; i++)
        {
            if (constantsList[i].ID == symbol && constantsList[i].fileldValueType == types)
            {
                string[] valueIdArray = constantsList[i].fieldValue.Split(new char[] { '|' });
                int[][] valueIntArray = new int[valueIdArray.Length][];
                for (int j = 0; j < valueIdArray.Length; j++)
                {
                    string[] valueStrArray = valueIdArray[j].Split(new char[] { '_' });
                    if (valueStrArray.Length > 0)
                    {
                        valueIntArray[j] = new int[valueStrArray.Length];
                    }
                    for (int k = 0; k < valueStrArray.Length; k++)
                    {
                        valueIntArray[j][k] = int.Parse(valueStrArray[k]);
                    }
                }
                return valueIntArray;
            }
        }
        return null;
    }

    public SpriteSkillData GetSpriteSkillData(int symbol)
    {
        for (int i = 0; i < spriteSkillList.Count; i++)
        {
            if (spriteSkillList[i].symbol == symbol)
            {
                return spriteSkillList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the cached list itself rather than a copy.
    /// </summary>
    public List<SpriteSkillData> GetSpriteSkillData()
    {
        return spriteSkillList;
    }

    public OnLineGiftData GetOnLineGift(int id)
    {
        for (int i = 0; i < onlineGiftList.Count; i++)
        {
            if (onlineGiftList[i].id == id)
            {
                return onlineGiftList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the id of the row that follows the given one in list order, so table order defines
    /// the sequence. With ids 1, 2, 3, an id of 2 gives 3. An id of 3, the last, gives 0, as does
    /// an unknown id.
    /// </summary>
    public int GetOnLineGiftNextId(int id)
    {
        for (int i = 0; i < onlineGiftList.Count; i++)
        {
            if (onlineGiftList[i].id == id)
            {
                if (i + 1 < onlineGiftList.Count)
                {
                    return onlineGiftList[i + 1].id;
                }
                else
                {
                    return 0;
                }
            }
        }
        return 0;
    }

    public CardAttrAddData GetCardAttrAddDataByMardId(int markId)
    {
        for (int i = 0; i < cardAttrAddList.Count; i++)
        {
            if (cardAttrAddList[i].markId == markId)
            {
                return cardAttrAddList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first row with the attribute id; the overload below collects all of them.
    /// </summary>
    public AttrConfigData GetAttrConfig(int attrId)
    {
        for (int i = 0; i < attrConfigList.Count; i++)
        {
            if (attrConfigList[i].attrId == attrId)
            {
                return attrConfigList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Appends every config row with the attribute id to the caller's list and keeps the rows
    /// already in it. GetCardValideAttrConfig uses this to gather several attributes into one list.
    /// </summary>
    public void GetAttrConfig(int attrId, List<AttrConfigData> result)
    {
        if (result == null)
        {
            result = new List<AttrConfigData>();
        }
        for (int i = 0; i < attrConfigList.Count; i++)
        {
            if (attrConfigList[i].attrId == attrId)
            {
                result.Add(attrConfigList[i]);
            }
        }
    }

    /// <summary>
    /// Finds the card's attribute-add row by mark, then walks its attr list alongside its quality
    /// list by index. Attribute i is included when quality[i] is at most the card's quality after
    /// GameUtils.getQuality, so the quality list must be at least as long as attr. With thresholds
    /// 1 and 3 and a mapped card quality of 2, only the first attribute's configs are added.
    /// Returns null when the mark has no row, and an empty list when none qualify.
    /// </summary>
    public List<AttrConfigData> GetCardValideAttrConfig(Card card)
    {
        CardAttrAddData cardAttrAdd = GetCardAttrAddDataByMardId(card.mark);
        if (cardAttrAdd == null)
        {
            return null;
        }

        List<AttrConfigData> result = new List<AttrConfigData>();
        for (int i = 0; i < cardAttrAdd.attr.Count; i++)
        {
            if (cardAttrAdd.quality[i] <= GameUtils.getQuality(card.quality))
            {
                GetAttrConfig(cardAttrAdd.attr[i], result);
            }
        }
        return result;
    }

    public XianYuanData GetXianYuanByCardMark(int cardMard)
    {
        for (int i = 0; i < xianYuanDataList.Count; i++)
        {
            if (xianYuanDataList[i].mark == cardMard)
            {
                return xianYuanDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Compares each config row's attrId with the given id and returns every match in table order.
    /// </summary>
    public List<XianYuanConfigData> GetXianYuanConfigById(int xianYuanid)
    {
        List<XianYuanConfigData> result = new List<XianYuanConfigData>();
        for (int i = 0; i < xianYuanConfigList.Count; i++)
        {
            if (xianYuanConfigList[i].attrId == xianYuanid)
            {
                result.Add(xianYuanConfigList[i]);
            }
        }
        return result;
    }
}
