/*
 * Every two seconds, after a half-second wait, hops the object moveGap above its starting world y
 * in 0.2 seconds, then drops it back to that y with a bouncing ease over 0.8 seconds.
 */
using UnityEngine;

public class SkipAnimation : MonoBehaviour {
	private float tempY;
	public float moveGap = 0.2f;
	// Use this for initialization
	void Start () {
		tempY=transform.position.y;
		InvokeRepeating("toTop",0.5f,2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void toTop()
	{
	
		iTween.MoveTo(gameObject,iTween.Hash("y",tempY+moveGap,"easetype",iTween.EaseType.easeOutSine,"time",0.2f,"oncompletetarget",this.gameObject,"oncomplete","ToTopEnd"));
	}
	
	void ToTopEnd()
	{
		skipTarget();
	}
	
	void skipTarget()
	{
		  iTween.MoveTo(gameObject, iTween.Hash("y",tempY,"easetype",iTween.EaseType.easeOutBounce,"time",0.8f));
	}
}
