/*
 * Snaps the object to local y resetPosY at start, then eases it with iTween to moveEndY over
 * downTime seconds, slow at first and accelerating.
 */
using UnityEngine;
using System.Collections;

public class DownY : MonoBehaviour {
    public float moveEndY;
    public float resetPosY = -138;
    public float downTime = 0.8f;

    // Use this for initialization
    void Start()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, resetPosY, 0);
        down();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void down() {
        Hashtable hash = new Hashtable();
        hash.Add("y", moveEndY);
        hash.Add("easeType", iTween.EaseType.easeInQuart);
        hash.Add("time", downTime);
		// isLocal makes the target y apply to localPosition, matching the reset done in Start.
		hash.Add("isLocal", true);
        hash.Add("oncompletetarget", this.gameObject);
        iTween.MoveTo(this.gameObject, hash);
    }
}
