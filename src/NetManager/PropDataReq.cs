/*
 * Sends item-use requests to the props handler, one for a single prop and one for a given count of
 * one prop. Each builds a JsonObject body with the player id and passes it to ConnectionManager
 * with the caller's callback.
 */
using SimpleJson;
using NetManager;

namespace NetManager
{
    public class PropDataReq
    {
        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_SYMBOL = "symbol";
        public const string KEY_PROPS_COUNT = "propsCount";
        public PropDataReq() { }
        private static PropDataReq instance = null;
        public static PropDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new PropDataReq();
            }
            return instance;
        }
        public void GetConsumePropsData(int playerId, int symbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_SYMBOL] = symbol;
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.propsHandler.consumeProps", jsonObject, eventCallback);
        }
        /// <summary>
        /// Sends the same body as GetConsumePropsData plus propsCount, to the batch route typed
        /// with BatchOpenBox. Example: playerId 3, symbol 12 and count 10 give
        /// {"playerId":3,"symbol":12,"propsCount":10}.
        /// </summary>
        public void GetBatchConsumePropsData(int playerId, int symbol, int count, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_SYMBOL] = symbol;
            jsonObject[KEY_PROPS_COUNT] = count;
            ConnectionManager.GetInstance().RequestData<BatchOpenBox>("logic.propsHandler.batchConsumeProps", jsonObject, eventCallback);
        }
    }
}
