/*
 * Sends the lingqi skill requests: learning, adding experience, equipping, and the piece and
 * battle requests of lingqiRapeHandler. Learning and the piece and battle calls use JsonObject
 * bodies. Upgrading and equipping fill the nested request classes and send them as LitJson strings
 * through RequestDataByJsonStr, so those field names are the wire keys. GetSkillPieces and
 * StartRapeBattle take no player id parameter; they read it from PlayerDataManager's current
 * player info at call time.
 */
using System.Collections.Generic;
using SimpleJson;
using LitJson;

using NetManager;

namespace NetManager
{
    public class SpriteSkillDataReq
    {
        /// <summary>
        /// Body for AddLingqiSkillExp. propsIds holds the caller's PropData entries, serialised
        /// with their public members.
        /// </summary>
        public class UpgradeSpriteSkillRequestData
        {
            public int playerId;
            public int symbol;
            public List<PropData> propsIds;

        }

        /// <summary>
        /// Body for EquipLingqiSkill. skillSymbol is a list, so several skill ids go in one
        /// request.
        /// </summary>
        public class EquipSpriteSkillRequestData
        {
            public int playerId;
            public List<int> skillSymbol;
        }


        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_SYMBOL = "symbol";
        public const string KEY_PROP_ID = "propsIds";
        public const string KEY_PIECES_ID = "piecesId";
        public const string KEY_OPPONENT_ID = "opponentId";
        public SpriteSkillDataReq() { }
        private static SpriteSkillDataReq instance = null;
        public static SpriteSkillDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new SpriteSkillDataReq();
            }
            return instance;
        }
        public void ActiveSpriteSkill(int playerId, int symbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_SYMBOL] = symbol;
            ConnectionManager.GetInstance().RequestData<ActiveSpriteSkillData>("logic.lingqiSkillHandler.learnLingqiSkill", jsonObject, eventCallback);
        }
        public void UpgradeSpriteSkill(int playerId, int symbol, List<PropData> selectedProps, EventDispatcher.EventCallback eventCallback)
        {
            UpgradeSpriteSkillRequestData request = new UpgradeSpriteSkillRequestData();

            request.playerId = playerId;
            request.symbol = symbol;
            // The caller's list is stored by reference and serialised immediately, so later
            // changes to it do not affect this request.
            request.propsIds = selectedProps;
            string rBodyJson = LitJson.JsonMapper.ToJson(request);
            ConnectionManager.GetInstance().RequestDataByJsonStr<SpriteSkillUpgradeData>("logic.lingqiSkillHandler.AddLingqiSkillExp", rBodyJson, eventCallback);
        }

        public void EquipSpriteSkill(int playerId, List<int> symbol, EventDispatcher.EventCallback eventCallback)
        {
            EquipSpriteSkillRequestData request = new EquipSpriteSkillRequestData();

            request.playerId = playerId;
            request.skillSymbol = symbol;

            string rBodyJson = LitJson.JsonMapper.ToJson(request);
            ConnectionManager.GetInstance().RequestDataByJsonStr<ActiveSpriteSkillData>("logic.lingqiSkillHandler.EquipLingqiSkill", rBodyJson, eventCallback);
        }

        public void GetSkillPieces (int piecesId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            // The player id is read here at call time rather than passed in.
            jsonObject[KEY_PLAYER_ID] = PlayerDataManager.GetInstance().GetPlayerInfo().playerId;
            jsonObject[KEY_PIECES_ID] = piecesId;
            ConnectionManager.GetInstance().RequestData<SpriteSkillIndianaData>("logic.lingqiRapeHandler.getPiecesInfo", jsonObject, eventCallback);
        }

        public void StartRapeBattle (int opponentId, int piecesId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = PlayerDataManager.GetInstance().GetPlayerInfo().playerId;
            jsonObject[KEY_PIECES_ID] = piecesId;
            // Example: opponent 8 and piece 301 send a body with the current playerId plus
            // "piecesId":301 and "opponentId":8.
            jsonObject[KEY_OPPONENT_ID] = opponentId;
            ConnectionManager.GetInstance().RequestData<MTZZBattle>("logic.lingqiRapeHandler.startRapeBattle", jsonObject, eventCallback);
        }
    }
}
