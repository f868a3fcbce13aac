/*
 * Builds the shop, card-draw and recharge requests for the logic server. Each method writes its
 * arguments into a new JsonObject under the key constants and passes it, with a route and reply
 * type, to ConnectionManager, whose callback receives the result. Recharge uses two calls:
 * VipRechargeRequest goes to the createOrder route. VipRechargeCommit sends an order number back
 * together with the platform's order number and the qq string. GetInstance gives one lazily
 * created shared instance.
 */
using SimpleJson;
using System.Collections.Generic;

namespace NetManager
{
    public class MarketDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        /// <summary>
        /// "symbol" carries both the goods symbol in buy and the product symbol in
        /// VipRechargeRequest.
        /// </summary>
        private const string KEY_PROP_SYMBOL = "symbol";
        private const string KEY_AMOUNT = "amount";
        private const string KEY_LEVEL = "level";
        private const string KEY_KIND = "kind";
        private const string KEY_TYPE = "type";
        private const string KEY_PLATFORM = "platform";
        private const string KEY_ISFIRST = "isFirst";
        private const string KEY_PLATFORM_ORDER_NO = "platformOrderNo";
        private const string KEY_PRODUCT_SUBJECT = "productSubject";
        private const string KEY_ORDER_NO = "orderNo";

		private const string KEY_QQ = "qq";
        public MarketDataReq()
        { }

        private static MarketDataReq instance = null;
        /// <summary>
        /// Creates the shared instance on the first call and returns it on every later call.
        /// </summary>
        public static MarketDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new MarketDataReq();
            }
            return instance;
        }

      

        public void GetRandomCardInfoData(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
        
            ConnectionManager.GetInstance().RequestData<RandomGetCardData>("logic.marketHandler.enterDraw", msg, eventCallback);
        }


        public void RandomGetLowCardResult(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // Expects a List of Card in one reply, unlike RandomGetCardResult, which expects a
            // single GetCard.
            ConnectionManager.GetInstance().RequestData<List<Card>>("logic.marketHandler.lowTenTimesDraw", msg, eventCallback);
        }
        public void RandomGetCardResult(int playerId,int type, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // The type parameter is sent under the "level" key, not "type".
            msg[KEY_LEVEL] = type;
            ConnectionManager.GetInstance().RequestData<GetCard>("logic.marketHandler.drawFromPool", msg, eventCallback);
        }

       

        public void getBuyCache(int playerId, int type ,EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // Here type does go under "type"; the reply is a List of MarketBuyNum, the same reply
            // type GetSpecialGoods uses.
            msg[KEY_TYPE] = type;

            ConnectionManager.GetInstance().RequestData<List<MarketBuyNum>>("logic.marketHandler.getBoughtList", msg, eventCallback);
        }

        public void buy(int playerId, int goodsSymbol, int num, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            msg[KEY_PROP_SYMBOL] = goodsSymbol;
            // num is sent as amount with no range check here, so zero or negative counts reach the
            // server as given.
            msg[KEY_AMOUNT] = num;

            ConnectionManager.GetInstance().RequestData<BuyMarketGoodsResData>("logic.marketHandler.buyCommodity", msg, eventCallback);
        }

        public void VipRechargeRequest(int playerId, int platform, int symbol, int isFirst, string productSubject, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // platform is an int under "platform", a different field from LoginDataReq's string
            // "platFormId".
            msg[KEY_PLATFORM] = platform;
            msg[KEY_PROP_SYMBOL] = symbol;
            msg[KEY_ISFIRST] = isFirst;
            msg[KEY_PRODUCT_SUBJECT] = productSubject;
			// Logs the platform and symbol before sending; e.g. platform 2 and symbol 5 log
			// "------recharge\tplatform2\tsymbol5----------------------".
			GLogger.Log("------recharge\tplatform"+platform+"\tsymbol"+symbol+"----------------------");
			
            ConnectionManager.GetInstance().RequestData<VipRechargeRequestData>("logic.rechargeHandler.createOrder", msg, eventCallback);
        }

        public void VipRechargeCommit(int playerId, string orderNo, string platformOrderNo, string qqParam, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            msg[KEY_ORDER_NO] = orderNo;
            msg[KEY_PLATFORM_ORDER_NO] = platformOrderNo;
            // qqParam is forwarded unchanged; the commit reply type is VipRechargeCommitData.
            msg[KEY_QQ] = qqParam;

            ConnectionManager.GetInstance().RequestData<VipRechargeCommitData>("logic.rechargeHandler.commitRecharge", msg, eventCallback);
        }

		public void GetSpecialGoods(EventDispatcher.EventCallback eventCallback)
		{

            // The request carries an empty JsonObject with no player id.
            JsonObject msg = new JsonObject();
        
            ConnectionManager.GetInstance().RequestData<List<MarketBuyNum>>("logic.marketHandler.getSpecialSellInfo", msg, eventCallback);
		}


    }
}
