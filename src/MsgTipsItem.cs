/*
 * Shows a tip label that destroys itself after a set time and replays a typewriter effect on the
 * label when the object is re-enabled.
 */
using UnityEngine;
using System.Collections;

public class MsgTipsItem : MonoBehaviour {

	public UILabel label;

	TypewriteEffect_EX typeWriter;

	void Start(){
		typeWriter = label.GetComponent<TypewriteEffect_EX> ();
	}

	/// <summary>
	/// typeWriter is found in Start, which runs after the first OnEnable. So only later enables
	/// reset the label and replay the effect half a second later.
	/// </summary>
	void OnEnable(){
		if (typeWriter != null) {
			label.text = "努力加载中，请哥哥稍候...";
			typeWriter.enabled = false;
			Invoke ("SetTypeWrite", 0.5f);
		}
	}

	void OnDisable(){
		if (typeWriter != null) {
			CancelInvoke("SetTypeWrite");
		}
	}

	void SetTypeWrite(){
		typeWriter.enabled = true;
		typeWriter.SetNextText (label.text);
	}

	public void SetData(string text, float time){
		label.text = text;
		gameObject.SetActive (true);
		StartCoroutine (Finish(time));
	}

	IEnumerator Finish(float time){
		yield return new WaitForSeconds (time);
		GameObject.Destroy (gameObject);
	}
}
