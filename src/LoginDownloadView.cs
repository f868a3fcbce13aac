/*
 * Asks whether to download the pending update of ResourceUpdate.updateTotalSize megabytes. Confirm
 * invokes clickDownloadDelegate and destroys the dialog's parent; cancel quits the application.
 */
using UnityEngine;

public class LoginDownloadView : MonoBehaviour
{

    public UIButton cancelButton;

    public UIButton confirmButton;

    public UILabel tipsLabel;


    public LoginDownloadView.ClickDownloadDelegate clickDownloadDelegate;


    void Awake() {
        confirmButton.GetComponent<UIEventListener>().onClick = this.ConfirmButtonHandler;
        cancelButton.GetComponent<UIEventListener>().onClick = this.CancelButtonHandler;
    }

    void Start()
    {
        tipsLabel.text = string.Format("为了更好的游戏体验，建议\n在WIFI环境下载资源(共计{0}M)。\n\n是否继续？\n", ResourceUpdate.updateTotalSize);
    }


    void ConfirmButtonHandler(GameObject gb){
        // clickDownloadDelegate must be assigned before the confirm click; it runs before the
        // dialog is destroyed.
        clickDownloadDelegate.Invoke();
        Destroy(transform.parent.gameObject);
    }

    void CancelButtonHandler(GameObject gb){
        Application.Quit ();
        Destroy(transform.parent.gameObject);
    }

    #region delegates
    public delegate void ClickDownloadDelegate();
    #endregion 
}
