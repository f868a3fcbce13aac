/// <summary>
/// Login type, stored in PlayerPrefs "AccountType" and sent to the server as its int.
/// SwitchAccountManager.GetLoginType reads 2, 3 and 4 back as accountLogin, sinaLogin, QQLogin.
/// </summary>
public enum AccountType
{
    none = 0,
    visitorLogin = 1,
    accountLogin = 2,
    sinaLogin = 3,
    QQLogin = 4,
}
