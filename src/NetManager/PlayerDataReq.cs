/*
 * Wraps player-related server calls. Each request method fills a SimpleJson JsonObject with the
 * player id and any extra fields. It then passes that body, a handler route string and the
 * caller's callback to ConnectionManager.RequestData, typed with the class chosen for that route.
 * The register methods instead subscribe a callback to a named push route through ReceivePushMsg.
 * Access goes through the lazily created singleton from GetInstance, and results reach the caller
 * only through the callbacks.
 */
using SimpleJson;
using NetManager;
using LitJson;


namespace NetManager
{
    public class PlayerDataReq
    {
        private static PlayerDataReq instance;
        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an instance.
        /// </summary>
        private PlayerDataReq()
        {

        }

        private const string KEY_USER_ID = "userId";
        private const string KEY_PLAYER_ID = "playerId";

        private const string KEY_PLAYER = "player";

        private const string KEY_PACKAGE_TYPE = "type";
        private const string KEY_PACKAGE_SALE_OBJ_ID = "cardIds";
        private const string KEY_PACKAGE_SALE_PRICE = "price";

        private const string KEY_SYMBOL = "symbol";
        /// <summary>
        /// Creates the instance on the first call and returns the same object on every later call.
        /// </summary>
        public static PlayerDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new PlayerDataReq();
            }
            return instance;
        }

        public void GetPlayerData(int userId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            // The userId argument is written under the "playerId" key, so the server receives it
            // as the player id.
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = userId;
            ConnectionManager.GetInstance().RequestData<PlayerInfoWhenLogin>("logic.playerHandler.getPlayer", jsonObject, eventCallback);
        }

        public void GetPlayerSutras(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<Sutras>("logic.knapsackHandler.getSutras", jsonObject, eventCallback);
        }

        /// <summary>
        /// 动态监听神识数据
        /// </summary>
        /// <param name="eventCallback"></param>
        public void registerReceiveMsg(EventDispatcher.EventCallback eventCallback)
        {
            // This subscribes rather than requests. The callback is tied to the push route instead
            // of being answered once per call.
            ConnectionManager.GetInstance().ReceivePushMsg<ShenshiDataPush>("onDeityPower", eventCallback);
        }
        public void registerSoulForceReceiveMsg(EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().ReceivePushMsg<SoulForceDataPush>("onSoulForce", eventCallback);
        }

		public void registerLoginControllerMsg(EventDispatcher.EventCallback eventCallback){
			ConnectionManager.GetInstance ().ReceivePushMsg<LoginStatus> ("onKicked", eventCallback);
		}
        public void registerXianMeiMsg(EventDispatcher.EventCallback eventCallback)
        {
            GLogger.Log("献媚回神");
            ConnectionManager.GetInstance().ReceivePushMsg<bool>("onXianMei", eventCallback);
        }

        public void GetPackageExpansionInfo(int playerId, int packageType, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = playerId;
            // Example: playerId 5 and packageType 2 produce the body {"playerId":5,"type":2}.
            jsonObject[PlayerDataReq.KEY_PACKAGE_TYPE] = packageType;
            ConnectionManager.GetInstance().RequestData<PackageExpansionResult>("logic.knapsackHandler.expandPackage", jsonObject, eventCallback);
        }
        /// <summary>
        /// Both the JSON key for the id list and the handler route come from the caller, so one
        /// method serves any package kind. Example: packageIdName "cardIds", id 7 and playerId 3
        /// give {"playerId":3,"cardIds":[7]}.
        /// </summary>
        public void GetPackageSaleInfo(int playerId, string packageIdName, int id, string sale_api_path, EventDispatcher.EventCallback eventCallback)
        {
            // The single id is wrapped in a one-element array, so the body always carries a list
            // even for one item.
            int[] idList = { id };
            JsonObject jsonObject = new JsonObject();
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = playerId;
            jsonObject[packageIdName] = idList;
            GLogger.Log("JsonObject************" + jsonObject);
            ConnectionManager.GetInstance().RequestData<SaleResult>(sale_api_path, jsonObject, eventCallback);
        }


        public void registerFightReportMsg(EventDispatcher.EventCallback eventCallback)
        {
            GLogger.Log("Fight Report Resgister");
            ConnectionManager.GetInstance().ReceivePushMsg<bool>("onFightReport", eventCallback);
        }
        public void ChangeHeadiCO(int playerId, int id, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = playerId;
            // The new icon id is sent under the generic "symbol" key.
            jsonObject[PlayerDataReq.KEY_SYMBOL] = id;
            ConnectionManager.GetInstance().RequestData<int>("logic.playerHandler.setHeadImg", jsonObject, eventCallback);
        }
        public void GetLevelGift(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.playerHandler.getLevelGiveGift", jsonObject, eventCallback);
        }
        public void GetOnLineGift(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[PlayerDataReq.KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.playerHandler.getOnlineGift", jsonObject, eventCallback);
        }
    }
}
