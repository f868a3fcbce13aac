/*
 * Holds two reduced login requests for the connector enter route. One carries user name, password,
 * mid and token, and the other only mid and token. Neither adds device info or a server id. There
 * is no shared instance, so callers construct the class.
 */
using SimpleJson;

namespace NetManager
{
    public class LoginDataReq1 
    {
        private const string KEY_USER_NAME = "userName";
        private const string KEY_PASSWORD = "password";
        private const string KEY_MEMBER_ID = "mid";
        private const string KEY_TOKEN = "token";
        private const string KEY_DEBUG_ACCOUNT = "debugAccount";

        public LoginDataReq1()
        { }

        public void GetLoginInf(string username,string password, long mid, string token, EventDispatcher.EventCallback eventCallback)
        {

			GLogger.Log("dev test 汉字" );
            JsonObject msg = new JsonObject();

            msg[KEY_USER_NAME] = username;
            msg[KEY_PASSWORD] = password;
            // mid is converted to a decimal string before sending, e.g. 7 becomes "7".
            msg[KEY_MEMBER_ID] = mid.ToString();
            msg[KEY_TOKEN] = token;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }

        public void GetDCNLoginInf(long mid, string token, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();

            msg[KEY_MEMBER_ID] = mid.ToString();
            msg[KEY_TOKEN] = token;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
    }
}
