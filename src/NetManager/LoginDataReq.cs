/*
 * Builds the login, registration, password and phone-binding requests sent to the connector
 * server. Each method fills a fresh JsonObject under the key constants, most of them first
 * stamping device info through SetPhoneIden. The object then goes with a route and reply type to
 * ConnectionManager, which delivers the result through the callback. The many login variants all
 * target connector.entryHandler.enter with LoginData replies and differ in the credential fields
 * they carry. Several add relogin fields read from GlobalConfig.isRelogin and the stored player
 * info, so that state must be set before they are called.
 */
using SimpleJson;
using UnityEngine;

namespace NetManager
{
    public class LoginDataReq
    {
        private const string KEY_USER_NAME = "userName";
        private const string KEY_PASSWORD = "password";
        private const string KEY_MEMBER_ID = "mid";
        private const string KEY_TOKEN = "token";
        private const string KEY_DEBUG_ACCOUNT = "debugAccount";

        /// <summary>
        /// Device keys filled by SetPhoneIden; VerifyAccount, RegisiterAccount and
        /// DouYerGetLoginInf also write the id or name keys with values from their arguments.
        /// </summary>
        private const string KEY_DEVICE_ID = "device";
        private const string KEY_DEVICE_NAME = "deviceName";
        private const string KEY_DEVICE_OS = "deviceOS";

        private const string KEY_SID = "sid";
        private const string KEY_APPKEY = "appkey";
        /// <summary>
        /// KEY_KD_NAME is "username" while KEY_USER_NAME is "userName"; they differ only in case,
        /// so the server sees them as two separate JSON fields.
        /// </summary>
        private const string KEY_KD_NAME = "username";
        private const string KEY_LOGIN_TIME = "logintime";
        private const string KEY_SIGN = "sign";
        private const string KEY_PLATFORM = "platFormId";
        private const string KEY_SERVER_ID = "serverId";
        /// <summary>
        /// relogin is written only when GlobalConfig.isRelogin is true; uid is written in that case
        /// and also directly by some login variants.
        /// </summary>
        private const string KEY_RELOGIN = "relogin";
        private const string KEY_UID = "uid";


        private const string KEY_DEVICE = "devicetype";
        private const string KEY_IMEI = "imei";
        private const string KEY_R = "r";
        private const string KEY_ACCOUNT = "account";
        private const string KEY_CHANNELKEY = "channelkey";

        /// <summary>
        /// KEY_USERID ("userId") is a different field from KEY_UID ("uid"): the password, phone and
        /// one login call use userId, the other login calls use uid.
        /// </summary>
        private const string KEY_USERID = "userId";
		private const string KEY_QQ = "qq";
		private const string KEY_LOGINTYPE="loginType";
		private const string KEY_PHONENUM="phone";
		private const string KEY_VALIDATECODE="code";
		private const string KEY_VALIDATETYPE="type"; //0:账号注册   1：找回密码
		
		
        public LoginDataReq()
        { }

        /// <summary>
        /// Created when the class is initialised, so GetInstance returns this object from its first
        /// call on.
        /// </summary>
        private static LoginDataReq instance = new LoginDataReq();
        public static LoginDataReq GetInstance()
        {
            if(instance == null)
            {
                instance = new LoginDataReq();
            }
            return instance;
        }


		
        /// <summary>
        /// Copies Unity's SystemInfo values into msg: deviceModel under "device",
        /// deviceUniqueIdentifier under "deviceName" and operatingSystem under "deviceOS". Any key
        /// the caller writes afterwards replaces the value set here.
        /// </summary>
        private void SetPhoneIden(JsonObject msg) {
            msg[KEY_DEVICE_ID] = SystemInfo.deviceModel;
            msg[KEY_DEVICE_NAME] = SystemInfo.deviceUniqueIdentifier;
            msg[KEY_DEVICE_OS] = SystemInfo.operatingSystem;
        }

        //---Login----------------------------------------------------------
        public void GetLoginInf(string username, string password, long mid, string token, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            //测试用
            msg[KEY_DEBUG_ACCOUNT] = username;

            //------------
            msg[KEY_USER_NAME] = username;
            msg[KEY_PASSWORD] = password;
            // mid is sent as its decimal string rather than a JSON number, e.g. 42 becomes "42".
            msg[KEY_MEMBER_ID] = mid.ToString();
            msg[KEY_TOKEN] = token;
            msg[KEY_SERVER_ID] = serverId;
            // The platform id comes from GlobalConfig.loginPlatform, not from a parameter.
            msg[KEY_PLATFORM] = GlobalConfig.loginPlatform;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        //android
        public void GetLoginInf(string username, string password, long mid, string token, int serverId, AccountType loginType, EventDispatcher.EventCallback eventCallback)
        {
            // Carries the same fields as the overload above except debugAccount, and adds
            // loginType.
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            //------------
            msg[KEY_USER_NAME] = username;
            msg[KEY_PASSWORD] = password;
            msg[KEY_MEMBER_ID] = mid.ToString();
            msg[KEY_TOKEN] = token;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_PLATFORM] = GlobalConfig.loginPlatform;
			// The AccountType value is sent as its underlying integer.
			msg[KEY_LOGINTYPE]=	(int)loginType;
            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        //---Registe----------------------------------------------------------
        public void RegisiterAccount(string userName, string deviceID, string passWord, EventDispatcher.EventCallback eventCallback)
        {
            // Sends the caller's deviceID instead of calling SetPhoneIden, so no device name or OS
            // goes with it; the reply type is RegisterData.
            JsonObject msg = new JsonObject();
            msg[KEY_USER_NAME] = userName;
            msg[KEY_DEVICE_ID] = deviceID;
            msg[KEY_PASSWORD] = passWord;

            ConnectionManager.GetInstance().RequestData<RegisterData>("connector.entryHandler.registerUser", msg, eventCallback);
        }

        public void GetBindPhoneValidate(int type,string phoneNum,EventDispatcher.EventCallback eventCallback)
        {
				
				// type picks the purpose of the code as listed beside KEY_VALIDATETYPE; the phone
				// number is forwarded as given, with no format check here.
				JsonObject msg = new JsonObject();
				msg[KEY_PHONENUM] = phoneNum;
				msg[KEY_VALIDATETYPE] = type;

				ConnectionManager.GetInstance().RequestData<GetValidateData>("connector.entryHandler.sendAuthCode", msg, eventCallback);
        }

		public void SetNewPassword(string userId,string newPassword,EventDispatcher.EventCallback eventCallback)
        {
				
				// The new password is sent as passed in, with userId naming the account; the reply
				// is SetPasswordData.
				JsonObject msg = new JsonObject();
				msg[KEY_USERID] = userId;
				msg[KEY_PASSWORD] = newPassword;
				
				ConnectionManager.GetInstance().RequestData<SetPasswordData>("connector.entryHandler.setNewPassword",msg,eventCallback);
        }

		public void BindPhone(string phoneNum,string validateNum,string userId,EventDispatcher.EventCallback eventCallback)
        {
				JsonObject msg = new JsonObject();
				// Sends the phone number, the code string and userId together in one request, with
				// BindPhoneData as reply.
				msg[KEY_PHONENUM] = phoneNum;
				msg[KEY_VALIDATECODE] = validateNum;
				msg[KEY_USERID] = userId;

				ConnectionManager.GetInstance().RequestData<BindPhoneData>("connector.entryHandler.bindPhone", msg, eventCallback);
        }
		
		
		public void FindPassword(string userId,string pwd,EventDispatcher.EventCallback eventCallback)
		{
			// Uses the same two fields as SetNewPassword.
			JsonObject msg = new JsonObject();
			msg[KEY_USERID] = userId;
			msg[KEY_PASSWORD] = pwd;
			
			// Sends to the setNewPassword route and expects a BindPhoneData
			// reply.
			ConnectionManager.GetInstance().RequestData<BindPhoneData>("connector.entryHandler.setNewPassword", msg, eventCallback);

		}
		
		public void ValidateCode(string validateNum,string userId, EventDispatcher.EventCallback eventCallback)
		{
			// Checks a code against a userId rather than a phone number; GetBindPhoneValidate uses
			// the same GetValidateData reply type.
			JsonObject msg = new JsonObject();
			msg[KEY_VALIDATECODE] = validateNum;
			msg[KEY_USERID] = userId;
			
			ConnectionManager.GetInstance().RequestData<GetValidateData>("connector.entryHandler.validateCode", msg, eventCallback);
			
		}
		
        public void VerifyAccount(
                string userName, string password,
                string deviceId, string deviceName,
                EventDispatcher.EventCallback eventCallback
            )
        {
            // There is no SetPhoneIden call here: the device id and name come from the caller and
            // no deviceOS is sent; the route is checkUserName with a SingleStatus reply.
            JsonObject msg = new JsonObject();
            //------------
            msg[KEY_USER_NAME] = userName;
            msg[KEY_PASSWORD] = password;

            msg[KEY_DEVICE_ID] = deviceId;
            msg[KEY_DEVICE_NAME] = deviceName;
            ConnectionManager.GetInstance().RequestData<SingleStatus>("connector.entryHandler.checkUserName", msg, eventCallback);
        }

 

        // -- 斗鱼登录
        public void DouYerGetLoginInf(string username,string password,string deviceId, string deviceName, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            // SetPhoneIden runs first, so the deviceId and deviceName arguments below replace its
            // "device" and "deviceName" values, while its deviceOS stays.
            SetPhoneIden(msg);
            msg[KEY_USER_NAME] = username;
            msg[KEY_PASSWORD] = password;
            msg[KEY_DEVICE_ID] = deviceId;
            msg[KEY_DEVICE_NAME] = deviceName;
            msg[KEY_SERVER_ID] = serverId;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        // -- 当乐登录
        public void GetDCNLoginInf(long mid, string token,int serverId, EventDispatcher.EventCallback eventCallback)
        {
            // Sends only the device info, mid as a string, the token and serverId; no platform id
            // is included.
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);

            msg[KEY_MEMBER_ID] = mid.ToString();
            msg[KEY_TOKEN] = token;
            msg[KEY_SERVER_ID] = serverId;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        // -- UC登录
        public void GetUCLoginInf(string sid, string platFormId, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);

            msg[KEY_SID] = sid;
            msg[KEY_PLATFORM] = platFormId;
            msg[KEY_SERVER_ID] = serverId;

            // On relogin this adds relogin=true and the current player's userId as uid.
            // GetPlayerInfo() must then return a loaded object, because reading .userId from null
            // throws NullReferenceException.
            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;

                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        // -- 快动登录
        public void GetKDLoginInf(string username, string appkey, string logintime, string sign, string platFormId, int serverId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            // The user name goes under the lower-case "username" key, not "userName"; appkey, sign
            // and logintime are forwarded as the strings given.
            msg[KEY_KD_NAME] = username;
            msg[KEY_APPKEY] = appkey;
            msg[KEY_SIGN] = sign;
            msg[KEY_LOGIN_TIME] = logintime;
            msg[KEY_PLATFORM] = platFormId;
            msg[KEY_SERVER_ID] = serverId;

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }

        // -- 酷狗登录
        public void GetKuGouLoginInf(string username, string platformId, string loginTime, int serverId, string token, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            msg[KEY_KD_NAME] = username;
            msg[KEY_LOGIN_TIME] = loginTime;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_PLATFORM] = platformId;
            msg[KEY_TOKEN] = token;

            // Adds the same relogin fields as GetUCLoginInf.
            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;

                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }

        // -- 一般登录
        public void GetLoginInf(string platformId, int serverId, string token, EventDispatcher.EventCallback eventCallback)
        {
            // The smallest login body: device info, platform id, server id and token, plus the
            // relogin fields when they are set.
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            msg[KEY_PLATFORM] = platformId;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_TOKEN] = token;

            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;

                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        // -- 一般登录
        public void GetLoginInf(string platformId, int serverId, string token, string uid, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            msg[KEY_PLATFORM] = platformId;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_TOKEN] = token;
            msg[KEY_UID] = uid;

            // When isRelogin is true, the uid argument written above is replaced by the stored
            // player's userId.
            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;
                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }

        public void GetKaoPuLoginInf(string platformId, int serverId, string token, string uid, string deviceType, string imei, string sign, string r, string channelkey, EventDispatcher.EventCallback eventCallback)
        {
            // Sends the caller's device type, imei, sign, r and channelkey alongside
            // SetPhoneIden's fields; these use different keys, so none of them overwrite each
            // other.
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            msg[KEY_PLATFORM] = platformId;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_TOKEN] = token;
            msg[KEY_UID] = uid;
            msg[KEY_DEVICE] = deviceType;
            msg[KEY_IMEI] = imei;
            msg[KEY_SIGN] = sign;
            msg[KEY_R] = r;
            msg[KEY_CHANNELKEY] = channelkey;

            // As in the other variants, relogin replaces the uid argument with the stored userId.
            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;
                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
        /// <summary>
        /// for htc.
        /// </summary>
        public void GetHTCLoginInfo(string platformId, int serverId, string token, string uid, string account, string accountSign, EventDispatcher.EventCallback eventCallback)
        {
            // accountSign is sent under the shared "sign" key, together with the account name
            // under "account".
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);
            msg[KEY_PLATFORM] = platformId;
            msg[KEY_SERVER_ID] = serverId;
            msg[KEY_TOKEN] = token;
            msg[KEY_UID] = uid;
            msg[KEY_ACCOUNT] = account;
            msg[KEY_SIGN] = accountSign;

            if (GlobalConfig.isRelogin)
            {
                msg[KEY_RELOGIN] = true;
                msg[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }

            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }

        public void GetQQLoginInfo(string platformId, int serverId, string qqParam,
            EventDispatcher.EventCallback eventCallback)
        {
            // There is no SetPhoneIden call here, so no device fields are sent; the qq parameter
            // string is forwarded as given.
            JsonObject jsonObj=new JsonObject();
            jsonObj[KEY_PLATFORM] = platformId;
            jsonObj[KEY_SERVER_ID] = serverId;
            jsonObj[KEY_QQ] = qqParam;

            if (GlobalConfig.isRelogin)
            {
                jsonObj[KEY_RELOGIN] = true;
                jsonObj[KEY_UID] = PlayerDataManager.GetInstance().GetPlayerInfo().userId;
            }
            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter",jsonObj,eventCallback);
        }



        public void GetWPLoginInf(string username, string token, string appkey, string logintime, string userId , string platFormId, EventDispatcher.EventCallback eventCallback)
        {
            JsonObject msg = new JsonObject();
            SetPhoneIden(msg);

            // serverId is read from PlayerPrefsManager's stored playerData rather than a
            // parameter, so that data must exist before the call. This variant has no relogin
            // handling.
            msg[KEY_SERVER_ID] = PlayerPrefsManager.GetInstance().playerData.serverId;
            // The user id goes under "userId" here, not "uid".
            msg[KEY_USERID] = userId;
            msg[KEY_APPKEY] = appkey;
            msg[KEY_LOGIN_TIME] = logintime;
            msg[KEY_KD_NAME] = username;
            msg[KEY_TOKEN] = token;
            msg[KEY_PLATFORM] = platFormId;


            ConnectionManager.GetInstance().RequestData<LoginData>("connector.entryHandler.enter", msg, eventCallback);
        }
    }

}
