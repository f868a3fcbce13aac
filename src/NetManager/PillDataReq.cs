/*
 * Builds the pill requests for battle-array slots: listing a slot's pills, removing one, eating
 * one into a slot and exchanging one. Each method packs its integers under the public key
 * constants and sends them through ConnectionManager. The last three share PillStatus as reply
 * type. GetInstance returns one lazily created shared instance.
 */
using SimpleJson;
using System.Collections.Generic;
namespace NetManager
{
    public class PillDataReq
    {
        public const string KEY_PLAYER_ID = "playerId";
        public const string KEY_SLOT_NO = "slotNo";
        public const string KEY_PILL_ID = "pillId";
        /// <summary>
        /// KEY_SYMBOL is "propsSymbol", so every symbol argument is sent under that name, not
        /// "symbol".
        /// </summary>
        public const string KEY_SYMBOL = "propsSymbol";
        public const string KEY_LEVEL = "level";
        public PillDataReq()
        { }

        private static PillDataReq instance = null;
        public static PillDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new PillDataReq();
            }
            return instance;
        }
        public void GetPillDataList(int playerId, int slotNo, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            msg[KEY_SLOT_NO] = slotNo;
            // Pills are listed by slot number, with the reply a List of PillData.
            ConnectionManager.GetInstance().RequestData<List<PillData>>("logic.battleArrayHandler.getPlayerPillsBySlotNo", msg, eventCallback);
        }
        public void RemovePill(int playerId,int pillId,int symbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // Removal names the pill by pillId and symbol, with no slot number.
            msg[KEY_PILL_ID] = pillId;
            msg[KEY_SYMBOL] = symbol;
            ConnectionManager.GetInstance().RequestData<PillStatus>("logic.battleArrayHandler.removeSlotPill", msg, eventCallback);
        }
        public void EatPill(int playerId,int slotNo,int symbol,int level, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_PLAYER_ID] = playerId;
            // Eating names the slot and picks the pill by symbol and level, not by pillId.
            msg[KEY_SLOT_NO] = slotNo;
            msg[KEY_SYMBOL] = symbol;
            msg[KEY_LEVEL] = level;
            ConnectionManager.GetInstance().RequestData<PillStatus>("logic.battleArrayHandler.eatPillForSlot", msg, eventCallback);
        }

        public void ExchangePill(int pillId, int symbol, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            // Unlike the other calls, this one sends no player id, only the pill id and symbol.
            msg[KEY_PILL_ID] = pillId;
            msg[KEY_SYMBOL] = symbol;
            ConnectionManager.GetInstance().RequestData<PillStatus>("logic.battleArrayHandler.updateSlotPill", msg, eventCallback);
        }
    }
}
