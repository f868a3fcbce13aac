/*
 * Pulses the alpha of every NGUI widget under this object between about 0.5 and 1, stepping by
 * GapVal each frame.
 */
using UnityEngine;

public class AlphaChildControl : MonoBehaviour {
	private UIWidget[] childUIW;
	/// <summary>
	/// One direction, +1 rising or -1 falling, shared by all children.
	/// </summary>
	private int flag = 1;
	public float GapVal = 0.012f;

	// Use this for initialization
	void Start () {
		childUIW = transform.GetComponentsInChildren<UIWidget>(); 
	}
	
	// Update is called once per frame
	void Update () {
	if(childUIW == null) return;
		for(int i=0;i<childUIW.Length;i++){
			Color tempColor = childUIW[i].color;
			float tempFlag =tempColor.a;
			if(tempFlag <= 0.5f){
				flag = 1;
			}else if(tempFlag >=1){
				flag = -1;
			}
			tempColor.a += GapVal*flag;
			childUIW[i].color = tempColor;
		}
	}
}
