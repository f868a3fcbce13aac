/*
 * Reports to the instance handler that a story plot has finished. It sends the player id, state,
 * area id and instance id in one JsonObject with the playPlotOver route, typed with bool.
 */
using UnityEngine;
using SimpleJson;
using NetManager;

namespace NetManager
{
    public class StoryOver
    {
        /// <summary>
        /// The key value is "playerId", so the player id travels under that name.
        /// </summary>
        private const string KEY_USER_ID = "playerId";

        private const string AREA_SYMBOL = "areaSymbol";

        private const string INSTANCE_SYMBOL = "instanceSymbol";

        private const string STATE = "state";

        public StoryOver() { }
        private static StoryOver instance = null;
        public static StoryOver GetInstance()
        {
            if (instance == null)
            {
                instance = new StoryOver();
            }
            return instance;
        }
        public void SendAreaPlotInfo(int playerId, int state, int areaSymbol, int instanceSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_USER_ID] = playerId;
            jsonObject[STATE] = state;
            jsonObject[AREA_SYMBOL] = areaSymbol;
            jsonObject[INSTANCE_SYMBOL] = instanceSymbol;
            // Example: player 3, state 1, area 2 and instance 5 send
            // {"playerId":3,"state":1,"areaSymbol":2,"instanceSymbol":5}.
            ConnectionManager.GetInstance().RequestData<bool>("logic.instanceHandler.playPlotOver", jsonObject, eventCallback);
        }
    }
}
