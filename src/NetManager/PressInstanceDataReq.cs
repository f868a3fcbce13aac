/*
 * Sends the request that enters an instance. GetPressInstanceData puts the player id, instance id
 * and battle type into a JsonObject and forwards it, with the enterInstance route and the
 * callback, to ConnectionManager.
 */
using SimpleJson;

using NetManager;

namespace NetManager
{
    public class PressInstanceDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";

        private const string KEY_INSTANCE_SYMBOL = "instanceSymbol";
        private const string KEY_BATTLE_TYPE = "battleType";
        public PressInstanceDataReq() { }
        private static PressInstanceDataReq instance = new PressInstanceDataReq();
        /// <summary>
        /// Returns the shared instance. The constructor is public, so other instances can still be
        /// made directly, but they carry no state of their own.
        /// </summary>
        public static PressInstanceDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new PressInstanceDataReq();
            }
            return instance;
        }

        /// <summary>
        /// battleType has a default of 1 and is sent in the body along with playerId and
        /// instanceSymbol.
        /// </summary>
        public void GetPressInstanceData(int playerId, int instanceSymbol, EventDispatcher.EventCallback eventCallback, int battleType = 1)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[PressInstanceDataReq.KEY_PLAYER_ID] = playerId;
            jsonObject[PressInstanceDataReq.KEY_INSTANCE_SYMBOL] = instanceSymbol;
            jsonObject[PressInstanceDataReq.KEY_BATTLE_TYPE] = battleType;
            ConnectionManager.GetInstance().RequestData<PressInstanceData>("logic.instanceHandler.enterInstance", jsonObject, eventCallback);
        }
    }
}
