/*
 * Sends a sutra refine request, with the sutra id and the fixed flag as a JsonObject, to
 * sutraRefine through ConnectionManager using a lazily created singleton.
 */
using SimpleJson;
using NetManager;

namespace NetManager
{
    public class SutraRefineDataReq
    {
        public const string KEY_SUTRA_ID = "sutraId";
        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_AUTO_FIXED = "fixed";
        public SutraRefineDataReq() { }

        private static SutraRefineDataReq instance = null;
        public static SutraRefineDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SutraRefineDataReq();
            }
            return instance;
        }

        public void SutraRefine(int sutraId, bool isfixed, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_SUTRA_ID] = sutraId;
            // The bool goes under the "fixed" key, so sutra 12 with isfixed true sends
            // {"sutraId":12,"fixed":true}.
            jsonObject[KEY_AUTO_FIXED] = isfixed;
            ConnectionManager.GetInstance().RequestData<SutraRefineResult>("logic.sutraHandler.sutraRefine", jsonObject, eventCallback);
        }
    }
}
