/*
 * Drives the login screen: it shows the saved account and server and lets the player pick a server
 * from a popup list or open the account view. The access button checks the chosen server's status
 * before connecting. The connect callback only raises the connected flag; Update picks it up on a
 * later frame and runs ConnectSuccCallBack, which locks the server choice and calls EnterTheGame.
 * EnterTheGame logs in through the LoginController on the same GameObject. Server choices are
 * written to the saved player data and persisted via GameUtils.SetPlayerPrefs.
 */
using System;
using UnityEngine;

    public class LoginAccessView : MonoBehaviour
    {
        public UIButton serverButton;

        public UIButton AccountButton;

        public UILabel playerIdstr;

        public UIButton AccessButton;

        public UILabel serverButtonLabel;

        public UILabel serverStatusLabel;

        public GameObject sprites;

        public GameObject backgroundBtn;

        public GameObject tipsWindows;

        public LoginAccessView.ClickAccountDelegate clickAccountDelegate;

        public LoginAccessView.ClickServerDelegate clickServerDelegate;

        public LoginAccessView.ClickLoginDelegate clickLoginDelegate;

        public UILabel accountLabel;

        public GameObject registerBtn;

        public UIGrid grid;

        public GameObject scrollView;

        public GameObject updatePanelPrefab;

        public GameObject serverPrefab;

        /// <summary>
        /// Set by the connect callback and cleared by Update, so success handling runs once per
        /// successful connect.
        /// </summary>
        private bool connected;

        public GameObject btnList;

        private UnityEngine.Object teldalorAccountPrefab;

        public void Start()
        {
            connected = false;

            serverButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.ServerButtonHandler);

            AccessButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.AccessButtonHandler);
            UIEventListener.Get(backgroundBtn).onClick = clickBackGround;

            SetDefaultAccount();
            PlateformInit();
            serverButton.gameObject.GetComponent<BoxCollider>().enabled = true;

            BaseSDKPlatform sdkPlatform = SDKPlatformFactory.GetInstance().GetSDKPlatform();
            if (sdkPlatform != null)
            {                
                // The account button's parent group is visible only when an SDK platform exists
                // and reports true; without a platform it keeps its current state.
                AccountButton.transform.parent.gameObject.SetActive(sdkPlatform.IsShowTeldalorAccount());
            }

        }


        /// <summary>
        /// Re-shows the buttons and the background person sprite, then reruns Start to rewire the
        /// handlers and reset connected.
        /// </summary>
        public void Init()
        {
            serverButton.gameObject.SetActive(true);

            AccountButton.transform.parent.gameObject.SetActive(true);

            AccessButton.gameObject.SetActive(true);
            this.transform.parent.GetComponent<LoginManagerController>().personBg.gameObject.SetActive(true);
            Start();
        }


        void PlateformInit()
        {
            AccountButton.GetComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.AccountButtonHandler);
            UIEventListener.Get(registerBtn).onClick = new UIEventListener.VoidDelegate(this.AccountButtonHandler);
        }


        void Update()
        {
            if (connected)
            {
                // Cleared before the callback so the next frame does not enter the game a second
                // time.
                connected = false;
                ConnectSuccCallBack();
            }
       }

        public void SetDefaultServer()
        {

            int defaultSeverId = PlayerPrefsManager.GetInstance().playerData.serverId;

            ServerInfo serverInfo = ServerList.GetServerInfo(defaultSeverId);

            if (serverInfo == null) {
                GLogger.LogError("server list is not find");
                return;
            }

            // The lookup can return a server whose id differs from the saved one, and the saved id
            // is then replaced: a saved 7 answered with server 3 becomes 3.
            if (defaultSeverId != serverInfo.serverId){
                PlayerPrefsManager.GetInstance().playerData.serverId = serverInfo.serverId;
				
            }

			PlayerPrefsManager.GetInstance().playerData.servername = serverInfo.name;
			GameUtils.SetPlayerPrefs();

            serverButtonLabel.text = serverInfo.name;

            // The status is used as an index into the status text table, so it must lie within
            // that table's range; status 2 also shows sprites.
            string serverStatusStr = CNString.LoginStr.SERVER_LIST_STATUS[serverInfo.status];
            serverStatusLabel.text = serverStatusStr;
            if (serverInfo.status == 2)
                sprites.SetActive(true);
            else
                sprites.SetActive(false);
            
          }

        private void SaveDefaultServer() {
            // Copies ConnectionManager's current server number into the saved data, so it must run
            // after SetServerNumber.
            PlayerPrefsManager.GetInstance().playerData.serverId = ConnectionManager.GetInstance().serverNumber;
            GameUtils.SetPlayerPrefs();
        }

        void SetDefaultAccount()
        {
            string accountStr = PlayerPrefsManager.GetInstance().playerData.account;
			
            // A null or empty saved account shows the guest label instead.
            if (accountStr != null && accountStr.Length > 0)
            {                
                accountLabel.text = accountStr;
                AccountButton.gameObject.SetActive(true);
            }
            else {
                accountLabel.text = "来宾登录";
                AccessButton.gameObject.SetActive(false);
            }		
            AccessButton.gameObject.SetActive(true);		
        }

        void ServerButtonHandler(GameObject gb)
        {            
            InitServerList();
        }

        void InitServerList() {

            UnityEngine.Object serverPanelObject = ResManager.LoadRes("Prefab/Login/ServerListPrefab");
            GameObject serverPanel = Instantiate(serverPanelObject) as GameObject;
            GameUtils.PopupComponent(serverPanel, null, true, 1000);
            ServerListView serverListView = serverPanel.GetComponent<ServerListView>();
            if (serverListView != null)
            {
                // The list view calls ClickServerItemHandler with the clicked item's GameObject.
                serverListView.SetInfo(ServerList.Serverlists, this.ClickServerItemHandler);
            }
        }

        void ClickServerItemHandler(GameObject go)
        {
            LoginServerItemView loginSever = go.GetComponent<LoginServerItemView>();

            scrollView.transform.parent.gameObject.SetActive(false);           

            PlayerPrefsManager.GetInstance().playerData.serverId = loginSever.serverId;
			PlayerPrefsManager.GetInstance().playerData.servername = loginSever.label.text;
			GameUtils.SetPlayerPrefs();
            // This must come before SaveDefaultServer, which reads the number back from
            // ConnectionManager; SetDefaultServer then refreshes the labels from the saved id.
            ConnectionManager.GetInstance().SetServerNumber(loginSever.serverId, false);
            GameUtils.ClearUIGrideList(grid.gameObject,grid);
            SaveDefaultServer();
            SetDefaultServer();
        }

        void AccountButtonHandler(GameObject gb)
        {            
            // The prefab is loaded once and reused for later clicks.
            if (teldalorAccountPrefab == null)
            {
                teldalorAccountPrefab = ResManager.LoadRes("Prefab/Login/TeldalorAccountView");
            }
           
            GameObject teldalorAccount = NGUITools.AddChild(transform.parent.gameObject, teldalorAccountPrefab as GameObject) ;
            teldalorAccount.SetActive(true);
            IBaseView baseView = teldalorAccount.GetComponent<IBaseView>();
            // The account view calls ChangeAccount back when it closes, and this view stays hidden
            // until then.
            Action callBack = ChangeAccount;
            baseView.SetViewInfo(callBack);

            gameObject.SetActive(false);
        }


        void ChangeAccount() {
            BaseSDKPlatform sdkPlatform = SDKPlatformFactory.GetInstance().GetSDKPlatform();
            if (sdkPlatform != null) {
                // The SDK is told about the account the account view saved before the labels are
                // refreshed.
                sdkPlatform.SDKLoginCallBack(PlayerPrefsManager.GetInstance().playerData.account);
			}
             SetDefaultAccount();
            gameObject.SetActive(true);
        }


        void AccessButtonHandler(GameObject gb)
        {
            int defaultSeverId = PlayerPrefsManager.GetInstance().playerData.serverId;

            ServerInfo serverInfo = ServerList.GetServerInfo(defaultSeverId);

            if (serverInfo == null) {
                return;
            }

            // Statuses 0 and 4 block entry only when loginPlatform is not 1; statuses 5 and 6
            // block it on every platform, each with its own alert.
            if(GlobalConfig.loginPlatform != 1) {
                if (serverInfo.status == 0 || serverInfo.status == 4){
                    // Convert.ToDateTime throws on a string it cannot parse; only the month, day
                    // and hour are shown.
                    DateTime stime = Convert.ToDateTime(serverInfo.openTime);
                    string stimestr = string.Format("服务器维护中...\n" + "预计开服时间：{0}月{1}日{2}点", stime.Month, stime.Day, stime.Hour);
                    AlertConfirmController.GetInstance().pushAlertMsg(stimestr, null, null, null, true, null);
                    return;
                }
            }              

            if (serverInfo.status == 5)
            {
                string maintenanceMsg = "服务器正在维护····";
                AlertConfirmController.GetInstance().pushAlertMsg(maintenanceMsg, null, null, null, true, null);
                return;
            }

            if (serverInfo.status == 6)
            {
                string serverFullMsg = "服务器人数已满，请选择其他服务器";
                AlertConfirmController.GetInstance().pushAlertMsg(serverFullMsg, null, null, null, true, null);
                return;
            }

            ConnectionManager.GetInstance().SetServerNumber(PlayerPrefsManager.GetInstance().playerData.serverId, true);
            // The callback only sets a flag or shows a tip; the game is entered from Update.
            ConnectionManager.GetInstance().Connect(delegate(bool isSuc) {
                if (isSuc)
                    connected = true;
                else
                    GameUtils.showTipsMsg("服务器异常!", 2.0f);
            });
        }

        private void oldServerCallBack(bool flag)
        {
            GLogger.Log("open android browser");
            GameUtils.OpenUrl(GlobalConfig.updateurl);
        }

        void ConnectSuccCallBack()
        {
            AccessButton.gameObject.SetActive(false);
            // Disabling the collider stops the server button from changing servers after
            // connecting.
            serverButton.gameObject.GetComponent<BoxCollider>().enabled = false;
            GLogger.Log("LoginAccessView ConnectSuccCallBack login succes");

            EnterTheGame();
        }

        public void clickBackGround(GameObject gb)
        {
            // Closing an open server list keeps ConnectionManager's current server, saving it and
            // refreshing the labels; while the list is closed, background clicks do nothing.
            if (scrollView.transform.parent.gameObject.activeSelf)
            {
                scrollView.transform.parent.gameObject.SetActive(false);
                GameUtils.ClearUIGrideList(grid.gameObject, grid);
                SaveDefaultServer();
                SetDefaultServer();
            }
        }

        public void EnterTheGame()
        {
            GLogger.Log("LoginAccessView EnterTheGame");
            LoginController loginController = gameObject.GetComponent<LoginController>();
            // Without an SDK nothing else sets MyApp's account: the one saved in PlayerPrefs logs in.
            if (SDKPlatformFactory.GetInstance().GetSDKPlatform() == null)
                loginController.LoginServerByPriviviaAccount(PlayerPrefsManager.GetInstance().playerData.account, PlayerPrefsManager.GetInstance().playerData.password);
            else
                loginController.LoginServerByPriviviaAccount(MyApp.GetInstance().userName, MyApp.GetInstance().pwd);
            // Hides this view once the login request is issued.
            gameObject.SetActive(false);
        }

        private void SetLoginInfo(LoginController loginController)
        {
            if (SwitchAccountManager.GetInstance().GetLoginType() == AccountType.visitorLogin && !SwitchAccountManager.GetInstance().isSwitchAccount)
            {
                GLogger.Log("LoginAccessView SetLoginInfo VisitorLogin");

                loginController.LoginServerByPriviviaAccount(GameUtils.GetDeviceID(), string.Empty);
            }
            else {
                GLogger.Log("LoginAccessView SetLoginInfo AccountLogin");

                loginController.LoginServerByPriviviaAccount(SwitchAccountManager.GetInstance().GetCurrentAccount(),
                                                             SwitchAccountManager.GetInstance().GetCurrentPassword());
            }
        }

    

        public delegate void ClickAccountDelegate(int type);

        public delegate void ClickLoginDelegate();

        public delegate void ClickServerDelegate();
    }
