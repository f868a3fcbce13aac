/*
 * Requests the soul-stone-for-power exchange for a player. The player id goes under playerId to
 * the task route, and the reply is MidasTouchData. GetInstance returns one lazily created shared
 * instance.
 */
using SimpleJson;
namespace NetManager
{
    public class MidasTouchDataReq
    {
        public const string KEY_PLAYER_ID = "playerId";

        public MidasTouchDataReq()
        { }

        private static MidasTouchDataReq instance = null;
        public static MidasTouchDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new MidasTouchDataReq();
            }
            return instance;
        }

        public void GetMidasTouchData(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<MidasTouchData>("logic.taskHandler.soulStoneExchangePower", msg, eventCallback);
        }




    }
}
