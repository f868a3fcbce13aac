/*
 * Polls the label ten times a second. When its text differs from the last seen, it resets the
 * scale to defaultSocal and plays a pop: iTween adds 0.2 to x and y scale over half a second, then
 * takes 0.2 back over 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class LabelChangeAnim : MonoBehaviour {
	private string labelTxt;
	private UILabel label;
	public float defaultSocal = 1f;
	
	private void Awake()
	{
		label =GetComponent<UILabel>();
	}
	
	// Use this for initialization
	void Start () {
		// Recording the initial text means the first poll does not animate unchanged text.
		labelTxt = label.text;
		InvokeRepeating("CheckChange",0.1f,0.1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void CheckChange()
	{
		if(label.text == labelTxt) return ;
		labelTxt=label.text;
		label.transform.localScale = new Vector3(defaultSocal,defaultSocal,1);
		ShowBigAnima();
	}
	
	private void ShowBigAnima()
	{
		Hashtable arg = new Hashtable();
        arg.Add("x", 0.2f);
		arg.Add("y",0.2f);
        arg.Add("easeType", iTween.EaseType.easeOutCirc);
        arg.Add("time", 0.5f);
		arg.Add("oncompletetarget", this.gameObject);
		arg.Add("oncomplete", "AddScalEnd");
        iTween.ScaleAdd(this.gameObject, arg);
	}
	
	private void AddScalEnd()
	{
		Hashtable arg = new Hashtable();
        arg.Add("x", -0.2f);
		arg.Add("y",-0.2f);
        arg.Add("easeType", iTween.EaseType.easeOutCirc);
        arg.Add("time", 0.2f);
        iTween.ScaleAdd(this.gameObject, arg);
	}
}
