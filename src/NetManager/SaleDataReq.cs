/*
 * Builds sell and recycle requests for cards, sutras and props. Cards and props are sent as
 * LitJson-serialised request objects through RequestDataByJsonStr, so the field and property names
 * of the nested classes are the wire keys. Sutras use a JsonObject through RequestData instead.
 * PropSale first merges entries that share a symbol, so each prop id appears once with a summed
 * amount. The singleton is created on the first GetInstance call and keeps no per-call state.
 */
using System.Collections.Generic;
using SimpleJson;
using LitJson;

using NetManager;

namespace NetManager
{
    public class SaleDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_CARD_ID = "cardIds";
        private const string KEY_SUTRA_ID = "sutraIds";
        private const string KEY_PROP_ID = "propIds";
        /// <summary>
        /// Request body for card sale and recycling. Its public field names are the JSON keys
        /// LitJson writes.
        /// </summary>
        public class SaleCardRequestData{
			public List<int> cardIds;
			//神识
			public List<ExpCardData> expCards;
			public int playerId;

            /// <summary>
            /// Both lists start empty so AddRange can append to them. A null argument therefore
            /// leaves an empty JSON array rather than a null.
            /// </summary>
            public SaleCardRequestData()
            {
                cardIds = new List<int>();
				expCards=new List<ExpCardData>();
                // -1 stands for a playerId that was never set; both callers overwrite it before
                // serialising.
                playerId = -1;
            }
        }


        private static SaleDataReq instance;
        private SaleDataReq()
        {
            
        }
        public static SaleDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SaleDataReq();
            }
            return instance;
        }
        public void CardSale(int playerId, List<int> cardIds,List<ExpCardData> expCards, EventDispatcher.EventCallback eventCallback)
        {
            SaleCardRequestData request = new SaleCardRequestData();

            request.playerId = playerId;
            if (cardIds != null)
                request.cardIds.AddRange(cardIds);
            if (expCards != null)
                request.expCards.AddRange(expCards);

            string rBodyJson = LitJson.JsonMapper.ToJson(request);
            ConnectionManager.GetInstance().RequestDataByJsonStr<SaleResult>("logic.knapsackHandler.saleCards", rBodyJson, eventCallback);
        }

        /// <summary>
        /// expCards is never filled here, so the body carries an empty expCards array alongside the
        /// card ids and player id.
        /// </summary>
        public void CardConvert(int playerId, List<int> cardIds, EventDispatcher.EventCallback eventCallback)
        {
            SaleCardRequestData request = new SaleCardRequestData();



            request.playerId = playerId;
            if (cardIds != null)
                request.cardIds.AddRange(cardIds);
            

            string rBodyJson = LitJson.JsonMapper.ToJson(request);
            ConnectionManager.GetInstance().RequestDataByJsonStr<OpenBoxGift>("logic.cardHandler.recoverCard", rBodyJson, eventCallback);


        }

        public void SutraSale(int playerId, List<Sutra> cardIds, EventDispatcher.EventCallback eventCallback)
        {
            // cardIds must be non-null, since its Count is read first. Only each sutra's sutraId
            // is sent, in list order.
            int[] cardSymbols = new int[cardIds.Count];
            for (int i = 0; i < cardIds.Count; i++)
            {
                cardSymbols[i] = cardIds[i].sutraId;
            }
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_SUTRA_ID] = cardSymbols;
            ConnectionManager.GetInstance().RequestData<SaleResult>("logic.knapsackHandler.saleSutras", jsonObject, eventCallback);
        }

        public void PropSale(int playerId, List<PropData> propsList, EventDispatcher.EventCallback eventCallback)
        {
            List<SalePropData> rPropsList = new List<SalePropData>();
            // Merges duplicates. Example: props with symbols 4, 9, 4 and counts 2, 1, 3 become two
            // entries, symbol 4 with max 5 and symbol 9 with max 1. The inner scan makes the work
            // grow with the square of the list length.
            for (int i = 0; i < propsList.Count; i++)
            {
                bool isSame = false;
                for (int j = 0; j < rPropsList.Count; j++)
                {
                    if (rPropsList[j].symbol == propsList[i].symbol)
                    {
                        isSame = true;
                        rPropsList[j].max += propsList[i].count;
                        break;
                    }
                }
                if (!isSame)
                {
                    SalePropData p = new SalePropData(propsList[i].symbol, propsList[i].count);
                    rPropsList.Add(p);
                }
            }

            SalePropRequestData jsonObject = new SalePropRequestData(rPropsList, playerId);
            string rBodyJson = LitJson.JsonMapper.ToJson(jsonObject);
            ConnectionManager.GetInstance().RequestDataByJsonStr<SaleResult>("logic.knapsackHandler.saleProps", rBodyJson, eventCallback);
        }

        /// <summary>
        /// 批量卖道具请求接口参数
        /// </summary>
        public class SalePropRequestData
        {
            public SalePropRequestData() { }
            public SalePropRequestData(List<SalePropData> salePropData, int playerId)
            {
                this.playerId = playerId;
                this.propsIds = salePropData;
            }
            /// <summary>
            /// Serialised as "propsIds", an array with one object per distinct symbol.
            /// </summary>
            public List<SalePropData> propsIds { get; set; }
            public int playerId { get; set; }
        }

        /// <summary>
        /// 批量卖道具单个道具类
        /// </summary>
        public class SalePropData
        {
            public SalePropData() { }
            public SalePropData(int symbol, int count)
            {
                this.symbol = symbol;
                this.max = count;
            }
            public int symbol { get; set; }
            /// <summary>
            /// Total amount to sell for this symbol, summed by PropSale across duplicate entries.
            /// </summary>
            public int max { get; set; }
        }
    }
}
