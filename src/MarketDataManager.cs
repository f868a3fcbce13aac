/*
 * Caches how many of each market item the player has bought: one list for shop type 0 and one for
 * type 1, the VIP list. setBuyCache fetches a shop's list once and later calls reuse it. The reply
 * reaches getBuyNumCallback, which files it by the shared shopType field and then runs the stored
 * callback. Purchases update the caches locally. ClearAll drops both lists, so the next
 * setBuyCache fetches again.
 */
using System;
using System.Collections.Generic;
public class MarketDataManager
{
    public delegate void GetCacheCallback();

    /// <summary>
    /// Set to false when a type 0 fetch starts; only ClearAll sets it back to true.
    /// </summary>
    public Boolean isGetCache = true;
    private List<MarketBuyNum> buyProertyCache;

    private static MarketDataManager instance = new MarketDataManager();

    private List<MarketBuyNum> buyVIPProertyCache;
    private GetCacheCallback getCacheCallBack;
    /// <summary>
    /// Shop type of the most recent setBuyCache call. getCacheBuyNum requests this type, and a
    /// reply is filed under whatever type this field holds when the reply arrives.
    /// </summary>
    private int shopType;
    public MarketDataManager()
    {
    }

    public static MarketDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new MarketDataManager();
        }
        return instance;
    }

    /// <summary>
    /// Besides emptying both caches, this nulls the static instance, so the next GetInstance builds
    /// a fresh manager. A reference obtained earlier still points at the old object.
    /// </summary>
    public void ClearAll()
    {
        buyProertyCache = null;
        buyVIPProertyCache = null;
        instance = null;

        isGetCache = true;
    }

    /// <summary>
    /// Fetches a type's list only when its cache is null, creating an empty list first so a second
    /// call before the reply does not fetch again; otherwise callBack runs at once. For example,
    /// setBuyCache(cb, 1) with a VIP list already held invokes cb immediately. Types other than 0
    /// and 1 also go straight to callBack.
    /// </summary>
    public void setBuyCache(GetCacheCallback callBack, int type)
    {
        shopType = type;
        if (buyProertyCache == null && shopType == 0)
        {
            isGetCache = false;
            buyProertyCache = new List<MarketBuyNum>();
            getCacheCallBack = callBack;
            getCacheBuyNum();
        }
        else if (buyVIPProertyCache == null && shopType == 1)
        {
            buyVIPProertyCache = new List<MarketBuyNum>();
            getCacheCallBack = callBack;
            getCacheBuyNum();
        }
        else
        {
            if (callBack != null)
            {
                callBack();
            }
        }
    }

    public void getCacheBuyNum()
    {
        NetManager.MarketDataReq.GetInstance().getBuyCache(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, shopType, getBuyNumCallback);
    }

    /// <summary>
    /// Runs only when the event carries a value; a null value skips both the cache update and
    /// getCacheCallBack. Type 0 data is appended to the list made in setBuyCache, while type 1 data
    /// replaces the VIP list.
    /// </summary>
    private void getBuyNumCallback(EventBase eb)
    {
        Object value = eb.eventValue;
        if (value != null)
        {
            CommonResult<List<MarketBuyNum>> result = (CommonResult<List<MarketBuyNum>>)value;
                if (result.data != null)
                {
                    if (shopType == 0)
                    {
                        AddBuyPropertyNum(result.data);
                    }
                    else if (shopType == 1)
                    {
                        buyVIPProertyCache = result.data;
                    }
                }
            if (getCacheCallBack != null)
            {
                getCacheCallBack();
            }
        }
    }

    /// <summary>
    /// With no VIP list yet, this starts a fetch and answers 0 without waiting. Symbols not in the
    /// list also give 0.
    /// </summary>
    public int getVIPPropertyBuyedNum(int symbol)
    {
        if (buyVIPProertyCache == null)
        {
            getCacheBuyNum();
            return 0;
        }
        for (int i = 0; i < buyVIPProertyCache.Count; i++)
        {
            if (buyVIPProertyCache[i].symbol == symbol)
            {
                return buyVIPProertyCache[i].amount;
            }
        }
        return 0;
    }

    /// <summary>
    /// Records only a first VIP purchase: a symbol already listed keeps its amount, otherwise an
    /// entry with amount 1 is added. A null cache triggers a fetch and records nothing.
    /// </summary>
    public void addVIPPropertyNum(int symbol)
    {
        if (buyVIPProertyCache == null)
        {
            getCacheBuyNum();
            return;
        }
        for (int i = 0; i < buyVIPProertyCache.Count; i++)
        {
            if (buyVIPProertyCache[i].symbol == symbol)
            {
                return;
            }
        }
        MarketBuyNum data = new MarketBuyNum();
        data.symbol = symbol;
        data.amount = 1;
        buyVIPProertyCache.Add(data);
    }

    public int getPropertyBuyedNum(int symbol)
    {
        if (buyProertyCache == null)
        {
            GLogger.Log("get list");
            getCacheBuyNum();
            return 0;
        }
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                return buyProertyCache[i].amount;
            }
        }
        return 0;
    }

    /// <summary>
    /// Adds number to the symbol's bought count, or adds a new entry with amount number when the
    /// symbol is absent. If the cache is still null, only an empty list is created and this
    /// purchase is not counted.
    /// </summary>
    public void reducePropertyNum(int symbol, int number)
    {
        if (buyProertyCache == null)
        {
            buyProertyCache = new List<MarketBuyNum>();
            return;
        }
        Boolean hasIn = false;
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                hasIn = true;
            }
        }
        if (!hasIn)
        {
            MarketBuyNum data = new MarketBuyNum();
            data.amount = number;
            data.symbol = symbol;
            buyProertyCache.Add(data);
            return;
        }
        for (int i = 0; i < buyProertyCache.Count; i++)
        {
            if (buyProertyCache[i].symbol == symbol)
            {
                buyProertyCache[i].amount += number;
            }
        }
    }

    /// <summary>
    /// Passes each non-empty group of goods to its manager, then counts the purchase in the type 0
    /// cache. soulStone is overwritten with dataGoods.soulStone rather than reduced locally.
    /// </summary>
    public void AddItemToPackge(BuyMarketGoodsResData dataGoods, int symbol, int buyNum)
    {
        BuyResData goodsData = dataGoods.goodsInfo;
        if (goodsData.cards != null && goodsData.cards.Count > 0)
        {
            CardDataManager.GetInstance().AddCardsInPackage(goodsData.cards);
        }
        if (goodsData.sutras != null && goodsData.sutras.Count > 0)
        {
            SutraDataManager.GetInstance().AddSutrasInPackage(goodsData.sutras);
        }
        if (goodsData.props != null && goodsData.props.Count > 0)
        {
            PropDataManager.GetInstance().AddPackagProps(goodsData.props);
        }
        if (goodsData.fusions != null && goodsData.fusions.Count > 0)
        {
            FusionDataManager.GetInstance().AddFusionNumber(goodsData.fusions);
        }
        GetInstance().reducePropertyNum(symbol, buyNum);
        PlayerDataManager.GetInstance().GetPlayerInfo().soulStone = dataGoods.soulStone;
    }

    /// <summary>
    /// Appends without merging, so a symbol already in the list gains a second entry, and the
    /// getters return the first match.
    /// </summary>
    public void AddBuyPropertyNum(List<MarketBuyNum> list)
    {
        if (buyProertyCache == null)
        {
            buyProertyCache = new List<MarketBuyNum>();
        }
        buyProertyCache.AddRange(list);
    }
}
