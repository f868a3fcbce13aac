/*
 * Collapses and expands a group of home buttons. Each click reverses two position tweens, flips
 * isOpen, mirrors it into the toggle and the saved showHomeBtn preference, and persists it. It
 * then refreshes a tip marker, which is shown only while the group is collapsed and at least one
 * of six tip flags is set.
 */
using UnityEngine;

public class HomeShowButton : MonoBehaviour {

    public TweenPosition target_1;
    public TweenPosition target_2;

    public UIToggle toggle;
    public GameObject tip;
    public bool isOpen = true;

    // Use this for initialization
	public void Start () {
        toggle = GetComponent<UIToggle>();
        toggle.value = true;
        UIEventListener.Get(this.gameObject).onClick = Show;
        // The group starts open; it collapses here only when the saved preference says hidden and
        // currGuideId is -1.
        if (!PlayerPrefsManager.GetInstance().playerData.showHomeBtn && MyApp.GetInstance().currGuideId == -1)
        {
            Turn();
        }
        ShowTip();
	}

    public void ShowTip()
    {
        if (!isOpen)
        {
            bool flag13 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(13);
            bool flag15 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(15);
            bool flag16 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(16);
            bool flag11 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(11);
            bool flag1 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(1);
            bool flag4 = HomeTipsManager.GetInstance().GetHasNewMsgFlag(4);

            // Any one of the six flags is enough to show the tip.
            bool isShow = (flag13 || flag15 || flag16 || flag11 || flag1 || flag4);

            tip.SetActive(isShow);
        }
        else
        {
            tip.SetActive(false);
        }
    }


	public void Show (GameObject gb){
		Turn ();
		PlayerPrefsManager.GetInstance ().SetData ();

        ShowTip();
	}
	


	public void Turn(){
        
		if(!isOpen){
			target_1.PlayBackward();
			target_2.PlayBackward();
 
			PlayerPrefsManager.GetInstance().playerData.showHomeBtn = true;
			toggle.value = true;
			isOpen = true;
		}else {
			
			target_1.PlayForward();
			target_2.PlayForward();
			toggle.value = false;
			PlayerPrefsManager.GetInstance().playerData.showHomeBtn = false;
			
			isOpen = false;
		}
	
	}


    public void ShowBtn(){
    }
}
