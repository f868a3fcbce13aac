/*
 * Sets this object's uniform scale from the screen shape, in Awake and again in Start. Portrait
 * screens taller than 960:640 shrink by 960 / (ratio * 640).
 */
using UnityEngine;

public class LayoutResize3by4 : MonoBehaviour {

	float STAND_WIDTH = 640f;
	float STAND_HEIGHT = 960f;
	float HEIGHT_GAP = 10f;
	
	float minAspectY = 0.9f;
	
	/// <summary>
	/// 将UI设置到指定的大小（按宽度适配）
	/// </summary>
	private void Awake () 
	{
		float height = Screen.height;
		float width = Screen.width;
		float desiredAspectRatio = STAND_HEIGHT / STAND_WIDTH;
		float nowAspectRatio = height / width;
		float modifyWidth = nowAspectRatio * STAND_WIDTH;
		
		float scaleVal = 1f;
		if (height > width) 
		{
			if(nowAspectRatio > desiredAspectRatio)
			{
				scaleVal = STAND_HEIGHT / modifyWidth;
				float yValue = 1;
				if(scaleVal<=minAspectY)
					yValue = minAspectY;
				transform.localScale = Vector3.one * scaleVal;
			}
			else
			{
				// Portrait ratios from 1.3 up to 1.4 scale by ratio - 0.2, so a screen 768 wide
				// and 1024 high (ratio 1.333) gives about 1.133. Any other ratio gives 1, and
				// landscape screens are left alone.
				if(nowAspectRatio>=1.3f && nowAspectRatio < 1.4)
				{
					nowAspectRatio = nowAspectRatio - 0.2f;
				}
				else
				{
					nowAspectRatio = 1;
				}
				transform.localScale = Vector3.one * nowAspectRatio;
			}
		}
	}
	
	void Start () 
	{
		Awake ();
	}
	
	void Update () {
	
	}


}
