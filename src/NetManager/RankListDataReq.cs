/*
 * Groups the PvP ranking, arena shop, fight report, task and power-list requests. Most methods
 * send a JsonObject holding the player id, adding opponent, rank, goods or type fields where the
 * route needs them. They pass it to ConnectionManager.RequestData with the route and callback.
 * GetChallengeOpponent differs: it builds a BattleArrayDataReq.PVPFormDataReq from the ids, ranks
 * and Form, serialises it with LitJson, and sends the string through RequestDataByJsonStr. The
 * class holds only constant keys and its lazily created singleton, so calls do not depend on each
 * other's order.
 */
using System.Collections.Generic;
using SimpleJson;
using LitJson;

using NetManager;

namespace NetManager
{
    public class RankListDataReq
    {
        private const string KEY_PLAYER_ID = "playerId";
        private const string KEY_OPPONENT_PLAYER_ID = "opponentId";
        private const string KEY_GOODS_SYMBOL = "symbol";
        private const string KEY_TYPE = "type";
        private const string KEY_FORM = "form";
        /// <summary>
        /// The two rank keys are used together with the opponent id key when preparing a ranked
        /// fight.
        /// </summary>
        private const string KEY_PLAYER_RANK = "playerRank";
        private const string KEY_OPPONET_RANK = "opponentRank";
        public RankListDataReq() { }
        private static RankListDataReq instance = null;
        public static RankListDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new RankListDataReq();
            }
            return instance;
        }

        public void GetChallenger(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<ChallengeListData>("logic.pvpHandler.getPVPList", jsonObject, eventCallback);
        }

        public void GetRankingList(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<List<RankItemData>>("logic.pvpHandler.getPVPRankList", jsonObject, eventCallback);
        }

        public void GetRankingNew(int playerId, int playerRank, int otherId, int otherRank, EventDispatcher.EventCallback eventCallback)
        {
            // Example: playerId 10 ranked 50 against opponent 22 ranked 40 gives
            // {"playerId":10,"playerRank":50,"opponentId":22,"opponentRank":40}.
            JsonObject rBodyObj = new JsonObject();
            rBodyObj[KEY_PLAYER_ID] = playerId;
            rBodyObj[KEY_PLAYER_RANK] = playerRank;
            rBodyObj[KEY_OPPONENT_PLAYER_ID] = otherId;
            rBodyObj[KEY_OPPONET_RANK] = otherRank;
            ConnectionManager.GetInstance().RequestData<int>("logic.pvpHandler.pvpPrepare", rBodyObj, eventCallback);
        }

        public void GetExchangeList(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<List<ExchangeData>>("logic.pvpHandler.getPVPMarketList", jsonObject, eventCallback);
        }
        public void RefreshExchangeList(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<PvpRefreshResData>("logic.pvpHandler.refreshMarketList", jsonObject, eventCallback);
        }
        public void GetExchangeProp(int playerId, int psymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            // The goods id reuses the generic "symbol" key, as GetTaskCallBack does for the gift
            // id.
            jsonObject[KEY_GOODS_SYMBOL] = psymbol;
            ConnectionManager.GetInstance().RequestData<BuyGoodsResData>("logic.pvpHandler.buyGoods", jsonObject, eventCallback);
        }

        public void ResetChallengeNum(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<ResetBattleTimes>("logic.pvpHandler.resetPVPTimes", jsonObject, eventCallback);
        }

        public void GetChallengeOpponent(int playerId, int playerRank, int opponentId, int opponentRank, Form battleForm, EventDispatcher.EventCallback eventCallback)
        {
            // The nested Form is serialised by LitJson rather than built key by key, so the public
            // member names of PVPFormDataReq and Form become the JSON keys. The resulting string
            // is logged before it is sent.
            BattleArrayDataReq.PVPFormDataReq formObject = new BattleArrayDataReq.PVPFormDataReq(playerId, playerRank, opponentId, opponentRank, battleForm);
            string rBodyJson = LitJson.JsonMapper.ToJson(formObject);
            GLogger.Log(rBodyJson);
            ConnectionManager.GetInstance().RequestDataByJsonStr<MTZZBattle>("logic.pvpHandler.pvpBattle", rBodyJson, eventCallback);
        }
        /// <summary>
        /// This goes to the player handler rather than the pvp handler, though the body is the same
        /// single playerId field.
        /// </summary>
        public void GetPlayerOrder(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<FightingCapacityPlayerListData>("logic.playerHandler.getPowerList", jsonObject, eventCallback);
        }

        public void GetFightReport(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<List<FightReportData>>("logic.pvpHandler.getFightReport", jsonObject, eventCallback);
        }

        public void GetPVPTask(int playerId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            ConnectionManager.GetInstance().RequestData<List<PvpTaskInfo>>("logic.pvpHandler.getPVPTask", jsonObject, eventCallback);
        }
        public void GetTaskCallBack(int playerId, int giftSymbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_GOODS_SYMBOL] = giftSymbol;
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.pvpHandler.getPvpGift", jsonObject, eventCallback);
        }

        /// <summary>
        /// Sends the player id, opponent id and a caller-chosen type to the top-N challenge route.
        /// It is typed with the same MTZZBattle result as GetChallengeOpponent.
        /// </summary>
        public void Interchange(int playerId,int opponentId, int type, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject jsonObject = new JsonObject();
            jsonObject[KEY_PLAYER_ID] = playerId;
            jsonObject[KEY_OPPONENT_PLAYER_ID] = opponentId;
            jsonObject[KEY_TYPE] = type;
            ConnectionManager.GetInstance().RequestData<MTZZBattle>("logic.pvpHandler.topNChallenge", jsonObject, eventCallback);
        }
    }
}
