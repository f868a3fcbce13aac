/*
 * Fills one server-list entry from a ServerInfo. It sets the name, looks up the status text by
 * status index, shows a badge sprite for statuses 2 and 3 and hides it otherwise. It keeps the
 * server id on the view.
 */
using UnityEngine;

public class LoginServerItemView : MonoBehaviour {

    public UILabel label;
    public UILabel statusLabel;

    public int serverId;

    public UISprite sprites;

    public GameObject currentSelected;

    public void SetInfo(ServerInfo info)
    {
        label.text = info.name;

        // info.status is used directly as an index into SERVER_LIST_STATUS, so it must fall inside
        // that array.
        statusLabel.text = CNString.LoginStr.SERVER_LIST_STATUS[info.status];

        // Status 3 and status 2 each pick their own badge sprite; any other value hides the badge.
        switch (info.status)
        {
            case 3:
                sprites.spriteName = "UI_Denglu04_D";
                sprites.gameObject.SetActive(true);
                break;
            case 2:
                sprites.spriteName = "UI_Denglu05_D";
                sprites.gameObject.SetActive(true);
                break;
            default:
                sprites.gameObject.SetActive(false);
                break;

        }

        // The id is kept on the view for code that reads serverId from the item.
        serverId = info.serverId;
    }



}
