/*
 * Sends one synthesis request carrying player id, type, symbol and count in a JsonObject to the
 * synthesize route through ConnectionManager; the singleton is created on first use.
 */
using SimpleJson;
using NetManager;

namespace NetManager
{
    public class SynthesizeDataReq
    {
        public const string KEY_PLAYID = "playerId";
        public const string KEY_TYPE = "type";
        public const string KEY_SYMBOL = "symbol";
        public const string KEY_COUNT = "count";

        public SynthesizeDataReq() { }

        private static SynthesizeDataReq instance = null;
        public static SynthesizeDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SynthesizeDataReq();
            }
            return instance;
        }

        public void SynthesizeObject(int playId, int type, int symbol, int count, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYID] = playId;
            jsonObject[KEY_TYPE] = type;
            jsonObject[KEY_SYMBOL] = symbol;
            // Example: arguments 3, 2, 501 and 4 send
            // {"playerId":3,"type":2,"symbol":501,"count":4}.
            jsonObject[KEY_COUNT] = count;
            ConnectionManager.GetInstance().RequestData<SynthesizeResultData>("logic.synthesizeHandler.synthesize", jsonObject, eventCallback);
        }
    }
}
