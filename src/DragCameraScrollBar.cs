using UnityEngine;

/// <summary>
/// Causes the UIScrollBar to update and display the bar sizes based on the specified scroll view's bounds.
/// 如果使用摄像机移动而不直接使用相机组件移动内容  则使用这个类处理滚动条
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(UIDragCameraScrollView))]
[AddComponentMenu("NGUI/Examples/Scroll Bar Controller")]
public class DragCameraScrollBar : MonoBehaviour
{
	public enum ShowCondition
	{
		Always,
		OnlyIfNeeded,
		WhenDragging,
	}
	
    public UIScrollBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	//描述容器      所有item的容器
	public GameObject itemParent;
	//行高度      每行item的高度   sactableview中是每一行的宽度
	public float lineHeight;
	//一行容纳的元素
	public float perLineNum;

	public Camera moveCamera;
	Transform cameraTrans;
    //这个类中经常使用transform  缓存一下
    Transform mTrans;

    void Awark()
    {
        mTrans = transform;

        cameraTrans = moveCamera.gameObject.transform;

    }

    /// <summary>
    /// Cache the transform and setup the delegate.
    /// </summary>
	void Start ()
    {
		if (verticalScrollBar != null)
		{
			verticalScrollBar.onChange.Add (new EventDelegate (OnVerticalBar));
			// The bar starts hidden unless set to Always. LateUpdate fades it in from there.
			verticalScrollBar.alpha = ((showScrollBars == ShowCondition.Always) ? 1f : 0f);
			verticalScrollBar.value = 0;
		}
	}
    
	/// <summary>
	/// Update the scroll bars, each frame.
	/// </summary>

	void Update ()
    {
		if (verticalScrollBar == null)
		{
			return;
		}
		//计算总高度
		float totalHeight = TotalHeight;

		// Runs every frame, so the bar follows the camera however it moved. With the example
		// below, barSize is 400 / 1000, and a camera at y = -300 gives a value of 0.5.
		verticalScrollBar.barSize = (moveCamera.pixelHeight )/ (totalHeight + moveCamera.pixelHeight);

		verticalScrollBar.value = Mathf.Abs (moveCamera.gameObject.transform.localPosition.y) / totalHeight;

    }

	public float TotalHeight
	{
		get{
			// Rows needed for all children times the row height, minus what the camera already
			// shows. E.g. 30 children at 3 per line, 100 px lines and a 400 px camera give 10 *
			// 100 - 400 = 600. perLineNum must not be zero.
			return Mathf.CeilToInt (itemParent.transform.childCount / perLineNum) * lineHeight - moveCamera.pixelHeight;
		}
	}

    /// <summary>
    /// React to the UIScrollBars value changing.
    /// </summary>

    void OnVerticalBar ()
    {
		float barValue = (verticalScrollBar != null)? verticalScrollBar.value : 0f;

		//根据值的不同 不同的移动方向
		int i = moveCamera.gameObject.transform.localPosition.y > 0 ? 1 : -1;
		moveCamera.gameObject.transform.localPosition = new Vector3(moveCamera.gameObject.transform.localPosition.x, i * barValue * TotalHeight, 0);

    }

	public void DisableSpring()
	{
        
		// Stops any SpringPanel on this object. Does nothing when there is none.
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) 
		{
			sp.enabled =  false;
		}
	}

    /// <summary>
    /// Always true, so with OnlyIfNeeded the bar fades in and stays shown.
    /// </summary>
    public bool shouldMoveVertically
    {
        get { return true; }
    }

	void LateUpdate()
	{
		// Do nothing in edit mode
		if (!Application.isPlaying) return;
		
		// Real deltaTime doesn't factor in time scale
		float delta = RealTime.deltaTime;
		
		if (showScrollBars != ShowCondition.Always)
		{
			bool vertical = false;
			
			if (showScrollBars != ShowCondition.WhenDragging)
			{
				vertical = shouldMoveVertically;
			}
			
			if (verticalScrollBar)
			{
				float alpha = verticalScrollBar.alpha;
				// Fades in at 6 per second and out at 3, so it takes about 0.17 s to appear and
				// 0.33 s to vanish. With WhenDragging, vertical stays false, so the bar only fades
				// out.
				alpha += vertical ? delta * 6f : -delta * 3f;
				alpha = Mathf.Clamp01(alpha);
				if (verticalScrollBar.alpha != alpha) verticalScrollBar.alpha = alpha;
			}
		}
	}
}
