/*
 * Asks the server for the open-plot data of one instance. The player id and the integer instance
 * symbol go under playerId and instanceSymbol, and the reply is requested as InstanceOpenPlotData.
 */
using SimpleJson;
namespace NetManager
{
    public class InstanceOpenPlotDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_INSTANCE_SYMBOL = "instanceSymbol";

        public InstanceOpenPlotDataReq()
        { }

        private static InstanceOpenPlotDataReq instance = null;
        /// <summary>
        /// Lazily creates one shared instance on the first call and returns it on every later call.
        /// </summary>
        public static InstanceOpenPlotDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new InstanceOpenPlotDataReq();
            }
            return instance;
        }

        public void GetInstanceOpenPlot(int playerId, int instanceSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            msg[KEY_INSTANCE_SYMBOL] = instanceSymbol;

            ConnectionManager.GetInstance().RequestData<InstanceOpenPlotData>("logic.instanceHandler.getInstanceOpenPlot", msg, eventCallback);
        }
    }
}
