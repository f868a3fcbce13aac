/*
 * Scales this UI root down on portrait screens taller than 640 by 960, so the layout fits by
 * width, then moves the root up to keep a clipped scroll panel in view. UpdateScreen runs in
 * Awake. It runs again in Start if the scale has changed since then, or when the object becomes
 * visible if Awake never ran.
 */
using UnityEngine;

public class LayoutResize : MonoBehaviour {
	float STAND_WIDTH = 640f;
	float STAND_HEIGHT = 960f;
	float HEIGHT_GAP = 10f;

	float minAspectY = 0.9f;
	public float fixValue;

	public float defaultHeight = 55f;
	private bool isRanAwake;
	private float lastScale=1;
	public bool isNeedFixY = true;

	private void Awake () {
		UpdateScreen ();
		isRanAwake = true;
	}
	
	private void ResizePanel(float scral)
    {
        if (!isNeedFixY)
        {
            return;
        }
		int num=transform.childCount;
		UIPanel selfPanle=null;
		for(int i=0;i<num;i++)
		{
			Transform tranform=this.transform.GetChild(i);
			UIDraggablePanel subPanel=tranform.GetComponent<UIDraggablePanel>();
			if(subPanel!=null)
			{
				selfPanle=tranform.GetComponent<UIPanel>();
				break;
			}
		}
		if(selfPanle==null)
			return;
		float height=defaultHeight;
		if(selfPanle!=null)
			height=selfPanle.clipRange.w;
		// Raises the root by half the clip height lost to scaling, less 5: a 600 clip height at
		// scale 0.75 gives 600 * 0.25 * 0.5 - 5 = 70.
		height=height*(1-scral)*0.5f-5f;
		Vector3 dsp= new Vector3 (transform.localPosition.x,transform.localPosition.y+height,transform.localPosition.z);
		transform.localPosition=dsp;
	}
	void Start () {
		if(!isRanAwake)
			UpdateScreen ();
		else if(lastScale!=transform.localScale.x)
		{
			UpdateScreen ();
		}
		
	}

	void OnBecameVisible()
	{
		if(!isRanAwake)
			UpdateScreen ();
	}

	void UpdateScreen()
	{
		isRanAwake = true;
		float height = Screen.height;
		float width = Screen.width;
		float desiredAspectRatio = STAND_HEIGHT / STAND_WIDTH;
		float nowAspectRatio = height / width;
		float modifyWidth = nowAspectRatio * STAND_WIDTH;

		GLogger.Log(nowAspectRatio + " "+height + " = = == = ="+width + " === "  + desiredAspectRatio +"==="+modifyWidth);
		float scaleVal = 1f;
		if (height > width) 
		{
			if(nowAspectRatio > desiredAspectRatio)
			{
				// For a screen 1080 wide and 2160 high, the ratio is 2.0, modifyWidth is 1280 and
				// the scale is 960 / 1280 = 0.75, before fixValue is added.
				scaleVal = STAND_HEIGHT / modifyWidth;
				float yValue = 1;
				if(scaleVal<=minAspectY)
					yValue = minAspectY;

				lastScale=scaleVal+fixValue;
				transform.localScale = Vector3.one*lastScale;
				ResizePanel(lastScale);
			}
			else
			{
				transform.localScale=Vector3.one*1;
				lastScale=1;
			}
		}
	}
}
