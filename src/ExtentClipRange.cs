/*
 * On start, checks whether the screen's aspect ratio matches one entry in a list of width and
 * height pairs. On a match it enlarges the clip area of the UIPanel on the same object and
 * lengthens the vertical scroll bar of its drag panel. Each Vector4 entry holds width in x, height
 * in y and a growth ratio in z. The extendHeightList value at the same index adds a fixed height.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExtentClipRange : MonoBehaviour
{
	public Vector3 offsetPos = Vector3.zero;
	private UIPanel mPanel;
	private UIDraggablePanel mDrag;
	private float curRatio;

	private float extendHeight;

	public List<float> extendHeightList = new List<float>();
	//不同分辨率需要延伸的列表
	public List<Vector4> sizeNeedStretch = new List<Vector4>();
	void Start ()
	{
		mPanel = gameObject.GetComponent<UIPanel> ();
		mDrag = gameObject.GetComponent<UIDraggablePanel> ();
		InitscreenSize ();
		Extend ();
	}

	void InitscreenSize()
	{
		// 9:16 adds 18% of the clip height and 9:15 adds 10%. Width and height pairs already in
		// the list, for example set in the inspector, are kept and not added again.
		AddStretch( new Vector4( 9, 16 ,0.18f ) );
		AddStretch( new Vector4( 9, 15 ,0.1f ) );
		
	}
	
	void AddStretch(Vector4 newSize)
	{
		for( int i = 0 ; i < sizeNeedStretch.Count; i ++ )
		{
			if(sizeNeedStretch[i].x == newSize.x)
			{
				if(sizeNeedStretch[i].y == newSize.y)
				return;
			}
		}
		
		sizeNeedStretch.Add( newSize );
	}

	bool isNeedExtend ()
	{
		float curScreenRatio =  (float)Screen.width / (float)Screen.height;

		bool isNeedStretch = false;
		for( int i = 0 ; i < sizeNeedStretch.Count ; i++ )
		{
			// The first entry within 0.01 wins; 720 by 1280 gives 0.5625, which matches 9/16.
			if( Mathf.Abs( curScreenRatio - sizeNeedStretch[i].x / sizeNeedStretch[i].y ) <= 0.01f  )
			{
				isNeedStretch = true;
				curRatio = sizeNeedStretch[i].z;
				if(extendHeightList.Count > i)
				{
					extendHeight = extendHeightList[i];
				}
				break;
			}
			
		}
		
		return isNeedStretch;
	}

	void ExtendPanel ()
	{
		if (mPanel == null) return;
		Vector4 clipRange = mPanel.clipRange;
		float curPerHeight = offsetPos.y * clipRange.w;
		// Example: with clip height 800, ratio 0.18, extendHeight 0 and offsetPos.y 0, the growth
		// is 144. The centre moves down 72 and the height becomes 944, so the top edge stays put
		// and the panel grows downward.
		clipRange.y -= (clipRange.w * curRatio + extendHeight) / 2 - curPerHeight;
		clipRange.w += clipRange.w * curRatio + extendHeight;
		mPanel.clipRange = clipRange;
	}

	void ExtentScrollBar ()  //延伸滚动条 
	{
		if (mDrag != null && mDrag.verticalScrollBar != null) {
			// Adds a fixed 15 units, then resizes the collider and redraws the bars to match.
			mDrag.verticalScrollBar.background.height += 15;
			NGUITools.UpdateWidgetCollider(mDrag.verticalScrollBar.background.GetComponent<BoxCollider>()); 
            mDrag.UpdateScrollbars(true);
		}
	}

	void Extend ()
	{
		if (isNeedExtend ()) {
			ExtendPanel ();
			ExtentScrollBar ();
		} 
	}
}
