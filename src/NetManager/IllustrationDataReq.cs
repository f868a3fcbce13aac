/*
 * Fetches a player's illustration history from logic.illustrationHandler.getPlayerIllustration and
 * parses the reply as IllustrationHistory. Two methods do this: an instance method reached through
 * the lazily created GetInstance object, and a static one callable without it.
 */
using SimpleJson;
using static EventDispatcher;
using NetManager;

namespace NetManager
{
    /// <summary>
    /// 图鉴数据获取
    /// </summary>
    public class IllustrationDataReq
    {
        public IllustrationDataReq()
        {
        }

        private static IllustrationDataReq instance = null;

        public static IllustrationDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new IllustrationDataReq();
            }

            return instance;
        }


        public const string KEY_GET_ILLUSTRATION_LIST_PARAM = "playerId";


        /// <summary>
        /// 图鉴
        /// </summary>
        /// <param name="playerId">Player identifier.</param>
        ///   <param name="eventCallback"> 数据返回事件 </param> 
        public void GetIllustrationHistory(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            // Logs the player id before the request is built.
            GLogger.Log("get friends list ===============" + playerId);
            JsonObject param = new JsonObject();
            param[KEY_GET_ILLUSTRATION_LIST_PARAM] = playerId;

            ConnectionManager.GetInstance().RequestData<IllustrationHistory>("logic.illustrationHandler.getPlayerIllustration", param, eventCallback);
        }

        /// <summary>
        /// Static counterpart of GetIllustrationHistory, using the same log, key, route and reply
        /// type without needing an instance.
        /// </summary>
        public static void GetIllustrationHistorys(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            GLogger.Log("get friends list ===============" + playerId);
            JsonObject param = new JsonObject();
            param[KEY_GET_ILLUSTRATION_LIST_PARAM] = playerId;

            ConnectionManager.GetInstance().RequestData<IllustrationHistory>("logic.illustrationHandler.getPlayerIllustration", param, eventCallback);
        }
    }
}
