/*
 * Covers the lucky wheel, the xunLongJue activity and the special activities. Wheel and xunLongJue
 * requests send an empty JsonObject or only their own parameters. The special-activity calls add
 * the player id. Every request passes through ConnectionManager.RequestData with a route and
 * callback. registerSplendidReceiveStatus instead subscribes the callback to the "onSA" push
 * route, and the lazily created singleton is the only state.
 */
using System.Collections.Generic;
using SimpleJson;
using NetManager;

namespace NetManager
{
    public class SplendidActivityDataReq
    {
        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_TYPE = "type";
        public const string KEY_TIMES = "times";
        public const string KEY_ACTIVITY_ID = "specialActivityId";
        public const string KEY_IS_FREE = "isFree";
        public const string KEY_IS_MULTI = "isMulti";
        public const string KEY_ID = "id";
        public const string INDEX = "index";
        public SplendidActivityDataReq() { }
        private static SplendidActivityDataReq instance = null;
        public static SplendidActivityDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SplendidActivityDataReq();
            }
            return instance;
        }

        public void GetLuckTimes(EventDispatcher.EventCallback eventCallback)
        {
            // Sends an empty body to the free-times route, typed with int.
            JsonObject jsonObject = new JsonObject();
            ConnectionManager.GetInstance().RequestData<int>("logic.luckyWheelHandler.getFreeTimes", jsonObject, eventCallback);
        }
        public void GetDragonViewInfoResult(EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            ConnectionManager.GetInstance().RequestData<FindDragonData>("logic.xunLongJueHandler.getActivityInfo", jsonObject, eventCallback);
        }

        /// <summary>
        /// Only the index is sent, for example index 3 gives {"index":3}. The player id is not part
        /// of this body.
        /// </summary>
        public void GetDragonItemResult(int index,EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[INDEX] = index;
            ConnectionManager.GetInstance().RequestData<DragonDataAward>("logic.xunLongJueHandler.startCircle", jsonObject, eventCallback);
        }

        public void GetDragonResetResult(EventDispatcher.EventCallback eventCallback)
        {
            // Resets the circle with an empty body, typed with the shared Common result.
            JsonObject jsonObject = new JsonObject();
            ConnectionManager.GetInstance().RequestData<Common>("logic.xunLongJueHandler.resetCircle", jsonObject, eventCallback);
        }

        public void GetLuckAward(bool isFree, bool isMulti, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            // Both flags are sent as JSON booleans, so a free single spin sends
            // {"isFree":true,"isMulti":false}.
            jsonObject[KEY_IS_FREE] = isFree;
            jsonObject[KEY_IS_MULTI] = isMulti;
            ConnectionManager.GetInstance().RequestData<LuckWheelAward>("logic.luckyWheelHandler.startCircle", jsonObject, eventCallback);
        }
        public void GetSplendidOpenItem(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<SplendidOpenInfo>("logic.specialActivityHandler.getSAOpenItemList", jsonObject, eventCallback);
        }
        /// <summary>
        /// type and id are sent beside the player id under the "type" and "id" keys. Example:
        /// player 7, type 2, id 15 give {"playerId":7,"type":2,"id":15}.
        /// </summary>
        public void GetSplendidAward(int playerId, int type, int id, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_TYPE] = type;
            jsonObject[KEY_ID] = id;
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.specialActivityHandler.getSAAward", jsonObject, eventCallback);
        }
        public void GetSplendidConfig(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<SplendidConfig>("logic.specialActivityHandler.getSAConfig", jsonObject, eventCallback);
        }
        /// <summary>
        /// 动态监听炫彩活动数据
        /// </summary>
        /// <param name="eventCallback"></param>
        public void registerSplendidReceiveStatus(EventDispatcher.EventCallback eventCallback)
        {
            ConnectionManager.GetInstance().ReceivePushMsg<List<SplendidStatus>>("onSA", eventCallback);
        }
    }
}
