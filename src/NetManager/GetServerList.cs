/*
 * Requests the server area list by sending the caller's type string under "type" to the area
 * route, with a List of ServerInfo as reply type; callers create instances directly.
 */
using SimpleJson;
using System.Collections.Generic;

namespace NetManager
{
    public class GetServerList
    {
        private const string KEY_TYPE = "type";

        public GetServerList()
        { }

        public void GetServerLists(string type, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_TYPE] = type;
            ConnectionManager.GetInstance().RequestData<List<ServerInfo>>("area.areaHandler.queryAreaList", msg, eventCallback);
        }
    
    
    }
}
