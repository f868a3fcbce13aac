/*
 * Builds the mail requests for the game server. Each method packs a player id into a JsonObject
 * under the key constants below, adding a mail id and status where needed. It then hands the
 * object to the shared ConnectionManager with a route name and a reply type, and the result
 * arrives through the callback. messageReceiveMsg instead passes its callback to ConnectionManager
 * for server-pushed "onMail" messages. One shared instance is reached through GetInstance.
 */
using SimpleJson;
using System.Collections.Generic;

    public class MessageDataReq 
    {
        public const string KEY_MESSAGE_PLAYER_ID = "playerId";
        public const string KEY_MESSAGE_MAILID="mailId";
        public const string KEY_MESSAGE_STATUS="status";


        public MessageDataReq()
        { }

        private static MessageDataReq instance = null;
        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// public constructor still allows separate instances.
        /// </summary>
        public static MessageDataReq GetInstance()
        {
            if (instance == null)
            {
                instance = new MessageDataReq();
            }
            return instance;
        }
        public void GetMessageList(int playerId, EventDispatcher.EventCallback eventCallback)
        {
        }
        public void messageReceiveMsg(EventDispatcher.EventCallback eventCallback)
        {
            GLogger.Log("=============receiveMessagerequest=======");
            ConnectionManager.GetInstance().ReceivePushMsg<Messages>("onMail", eventCallback);
        }
        public void GetMessageInfo(int playerid, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_MESSAGE_PLAYER_ID] = playerid;
            // The reply is requested as a List of Messages, not a single object.
            ConnectionManager.GetInstance().RequestData<List<Messages>>("logic.mailHandler.getMail", msg, eventCallback);
        }
         
        public void GetMessageCheck(int playerId,int mailId,int status, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            msg[KEY_MESSAGE_PLAYER_ID] = playerId;
            msg[KEY_MESSAGE_MAILID] = mailId;
            msg[KEY_MESSAGE_STATUS] = status;
            // Checking a mail expects an OpenBoxGift reply, not a mail type.
            ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.mailHandler.checkMail", msg, eventCallback);
        }


    }
