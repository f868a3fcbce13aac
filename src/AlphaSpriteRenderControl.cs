using UnityEngine;

/// <summary>
/// Fades this object's SpriteRenderer alpha down and up at one unit per second.
/// </summary>
public class AlphaSpriteRenderControl : MonoBehaviour {
	private int flag = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    Color cl = GetComponent<SpriteRenderer>().color;
		float flag1 =cl.a;
		if(flag1 <= Time.deltaTime)
		{
			flag=1;
		}else if(flag1 >=1){
			flag = -1;
		}
		cl.a +=Time.deltaTime*flag;
		GetComponent<SpriteRenderer>().color = cl;
	}
}
