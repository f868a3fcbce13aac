/*
 * Account login and registration form. In login mode a valid name and password are saved to the
 * player data; in register mode the fields are checked, posted as a form and, on code 200, saved
 * the same way. Each successful exit invokes clickGoBackDelegate, which SetViewInfo builds from
 * the Action passed in, then detaches and destroys the view. LoginType's constants select the mode
 * kept in login_type.
 */
using System.Collections;
using UnityEngine;

public class LoginType {
    public const int login = 1;
    public const int register = 2;
}
public class LoginPriviviaView : IBaseView {
    public UIButton loginButton;

    public UIInput usernameInput;

    public UILabel usernameLabel;

    public UIInput passwordInput;

    public UIInput passwordInput2;

    public UIButton goBackButton;

    public UILabel titleLabel;

    public GameObject registerBtn;

    public GameObject findPasswordBtn;

    public LoginPriviviaView.ClickGoBackDelegate clickGoBackDelegate;

    public UIGrid passGrid;

    public int login_type = LoginType.login;

    // LoginAccessView opens this view with its callback (an Action) for going back.
    public override void SetViewInfo(object info) {
        // info must be an Action; any other type makes the cast throw InvalidCastException.
        clickGoBackDelegate = new ClickGoBackDelegate((System.Action)info);
    }

    private void Start() {
        passGrid.gameObject.SetActive(true);
        // If any of these references is missing, the handlers stay unwired and clicks do nothing;
        // the grid has already been shown.
        if (loginButton == null || usernameInput == null || passwordInput == null || goBackButton == null) {
            return;
        }
        loginButton.GetComponent<UIEventListener>().onClick = this.onButton;
        goBackButton.GetComponent<UIEventListener>().onClick = this.GoBackButtonHandler;

        // Caps input at 16 characters, the upper bound of the register-mode name check.
        usernameInput.maxChars = 16;
        UIEventListener.Get(registerBtn).onClick = this.registerClick;
        UIEventListener.Get(findPasswordBtn).onClick = this.FindPasswordClick;
        // Editing the name clears both passwords so a saved password does not carry over to
        // another name; register mode removes this listener.
        UIEventListener.Get(usernameInput.gameObject).onInput = ChangeName;
    }

    public void FindPasswordClick(GameObject gb) {
    }

    public void ChangeName(GameObject gb,string text) {
        passwordInput.value = string.Empty;
        passwordInput2.value = string.Empty;
    }

    public void registerClick(GameObject gb) {
        UpdateUserNameLabel(LoginType.register);
    }

    public void UpdateUserNameLabel(int type) {
        switch (type) {
            case LoginType.login:
                login_type = LoginType.login;
                string account = PlayerPrefsManager.GetInstance().playerData.account;
                string password = PlayerPrefsManager.GetInstance().playerData.password;

                titleLabel.text = "豆丫登录";
                passwordInput2.gameObject.SetActive(false);
                passGrid.Reposition();

                // Null saved values leave the inputs as they are.
                if (account != null) {
                    usernameInput.value = account;
                }
                if (password != null)
                {
                    passwordInput.value = password;
                }

                passGrid.gameObject.SetActive(true);
                break;
            case LoginType.register:

                UIEventListener.Get(usernameInput.gameObject).onInput = null;                
                passwordInput2.gameObject.SetActive(true);
                passGrid.Reposition();
                login_type = LoginType.register;
                titleLabel.text = "注册账号";
                usernameInput.value = string.Empty;
                passwordInput.value = string.Empty;
                passwordInput2.text = string.Empty;
                usernameInput.Awake();
                break;
            default:
                break;
        }
    }

    void GoBackButtonHandler(GameObject gb) {
        // Runs the caller's callback before the view is destroyed, so LoginAccessView shows itself
        // again.
        clickGoBackDelegate.Invoke();
        transform.parent = null;
        Destroy(gameObject);
    }
    

    private void onButton(GameObject gb) {		
        if (login_type == LoginType.login) {
            GLogger.Log("username" + usernameInput.value);
            // Login mode requires a name of at least 2 characters and a password of 6 to 20: a
            // 5-character password fails, a 6-character one passes.
            if (usernameInput.value.Length <= 0) {
                GameUtils.showTipsMsg("请输入用户名", 2.0f);
                return;
            }
            if (usernameInput.value.Length < 2)
            {
                GameUtils.showTipsMsg("用户名为2~6个字符", 2.0f);
                return;

            }
            if (passwordInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入密码", 2.0f);
                return;
            }
            if (passwordInput.text.Length < 6 || passwordInput.text.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位密码", 2.0f);
                return;
            }
            PlayerPrefsManager.GetInstance().playerData.account = usernameInput.value;
            // The account and password saved here are what EnterTheGame sends when no SDK platform
            // is present.
            PlayerPrefsManager.GetInstance().playerData.password = passwordInput.text;
            GameUtils.SetPlayerPrefs();
            clickGoBackDelegate.Invoke();
            transform.parent = null;
            Destroy(gameObject);           
        }
        else {
            if (usernameInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入用户名", 2.0f);
                return;
            }
            // Register mode needs a name of 3 to 16 characters and two passwords of 6 to 20 that
            // are equal.
            if (usernameInput.value.Length < 3 || usernameInput.value.Length > 16) {
                GameUtils.showTipsMsg("请输入3－16个字符的用户名", 2.0f);
                return;
            }
            if (passwordInput.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入密码", 2.0f);
                return;
            }
            if (passwordInput.text.Length < 6 || passwordInput.text.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位密码", 2.0f);
                return;
            }
            if (passwordInput2.value.Length <= 0)
            {
                GameUtils.showTipsMsg("请输入确认密码", 2.0f);
                return;
            }
            if (passwordInput2.value.Length < 6 || passwordInput2.value.Length > 20)
            {
                GameUtils.showTipsMsg("请输入6-20位确认密码", 2.0f);
                return;
            }
            if (passwordInput.text != passwordInput2.text) {
                GameUtils.showTipsMsg("两次输入密码不一致", 2.0f);
                return;
            }            
            
            // The view stays open while the request runs and closes only on code 200.
            StartCoroutine(PlayerRegister());
        }
    }



    private IEnumerator PlayerRegister() {
        string KEY_USER_NAME = "name";
        string KEY_PASSWORD = "pwd";
        string KEY_APPKEY = "appKey";
        string KEY_DEVICEID = "device";
        System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
        dic.Add(KEY_USER_NAME, usernameInput.value);
        dic.Add(KEY_PASSWORD, passwordInput.text);
        dic.Add(KEY_DEVICEID, SystemInfo.deviceUniqueIdentifier);
        dic.Add(KEY_APPKEY, "YOUR_APP_KEY");
        string url = "https://www.teldalor.example/api/users/register";
        // The logged copy drops the password so it does not reach the log.
        System.Collections.Generic.Dictionary<string, string> logDic = new System.Collections.Generic.Dictionary<string, string>(dic);
        logDic.Remove(KEY_PASSWORD);
        GLogger.Log(LitJson.JsonMapper.ToJson(logDic));
        WWWForm form = new WWWForm();
        foreach (System.Collections.Generic.KeyValuePair<string, string> post_arg in dic) {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        yield return www;
        // On a transport error only a log entry is made and the view stays open.
        if (www.error != null) {
            //在这处理错误信息
            GLogger.Log("error is :" + www.error);
        } else {
            GLogger.Log("***********************************request ok***********************************:\n" + www.text);
            LitJson.JsonData jd = LitJson.JsonMapper.ToObject(www.text);
            // A code other than 200 shows the server's msg text as a tip.
            int code = (int)jd["code"];
            if (code == 200) {
                GameUtils.showTipsMsg("注册成功", 2.0f);
                PlayerPrefsManager.GetInstance().playerData.account = usernameInput.value;
                PlayerPrefsManager.GetInstance().playerData.password = passwordInput.text;
                GameUtils.SetPlayerPrefs();
                clickGoBackDelegate.Invoke();
                transform.parent = null;
                Destroy(gameObject);
            }else {
                string msg = (string)jd["msg"];
                GameUtils.showTipsMsg(msg, 2.0f);
            }
        }
    }

    public void LoginAccount()
    {
        string account = PlayerPrefsManager.GetInstance().playerData.account;
        string password = PlayerPrefsManager.GetInstance().playerData.password;

        titleLabel.text = "豆丫登录";
        passwordInput2.gameObject.SetActive(false);
        // A row height of 100 suits the single password field of login mode; RegisterAccount uses
        // 60 to fit the second one.
        passGrid.cellHeight = 100;
        passGrid.Reposition();

        if (account != null)
        {
            usernameInput.value = account;
        }
        if (password != null)
        {
            passwordInput.value = password;
        }

        passGrid.gameObject.SetActive(true);
        goBackButton.gameObject.SetActive(true);
    }

    public void RegisterAccount()
    {

        // Removes the name listener so typing a new name does not clear the passwords.
        UIEventListener.Get(usernameInput.gameObject).onInput = null;
        passGrid.cellHeight = 60;
        passwordInput2.gameObject.SetActive(true);
        passGrid.Reposition();
        login_type = LoginType.register;
        titleLabel.text = "注册账号";
        usernameInput.value = string.Empty;
        passwordInput.value = string.Empty;
        passwordInput2.text = string.Empty;
        usernameInput.Awake();
    }

    public delegate void ClickGoBackDelegate();
}
