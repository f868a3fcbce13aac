/*
 * Sends settings-screen requests: fetching notices, renaming, redeeming a code and submitting bug
 * feedback. The first three build JsonObject bodies for RequestData. FeedbackBug serialises a
 * BugData object with LitJson and sends the string through RequestDataByJsonStr. All calls go
 * through the lazily created singleton.
 */
using System.Collections.Generic;
using SimpleJson;
using LitJson;

using NetManager;

namespace NetManager
{
    public class SettingDataReq
    {
        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_NICKNAME = "nickname";
        public const string KEY_SYMBOL = "symbol";
        public const string KEY_IS_COST = "isCost";
        public SettingDataReq() { }

        private static SettingDataReq instance = null;
        public static SettingDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SettingDataReq();
            }
            return instance;
        }

        public void GetBillboard(EventDispatcher.EventCallback eventCallback)
        {
            // The notice request carries no fields, but an empty JsonObject is still passed as the
            // body.
            JsonObject jsonObject = new JsonObject();
            ConnectionManager.GetInstance().RequestData<List<Billboard>>("logic.mailHandler.getNotice", jsonObject, eventCallback);
        }

        public void AlterNickname(int playerId, string nickname, bool isCost, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_NICKNAME] = nickname;
            // isCost is sent as a JSON boolean next to the new nickname.
            jsonObject[KEY_IS_COST] = isCost;
            ConnectionManager.GetInstance().RequestData<PlayerreName>("logic.settingHandler.updateNickname", jsonObject, eventCallback);
        }
        /// <summary>
        /// The code is a string here, unlike the int symbol fields elsewhere, so it is sent as a
        /// JSON string.
        /// </summary>
        public void ExchangeGift(int playerId, string symbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_SYMBOL] = symbol;
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.cdKeyHandler.conversion", jsonObject, eventCallback);
        }

        public void FeedbackBug(int playerId,string bug, EventDispatcher.EventCallback eventCallback)
        {
            BugData bugData = new BugData(playerId, bug);
            // BugData's public members become the JSON keys of the body.
            string rBodyJson = LitJson.JsonMapper.ToJson(bugData);
            ConnectionManager.GetInstance().RequestDataByJsonStr<SingleStatus>("logic.feedBackHandler.saveFeedBacks", rBodyJson, eventCallback);
        }
    }
}
