/*
 * Runs a scrolling banner: a label slides left across its parent panel, which fades in before the
 * scroll and fades out after it. StartScroll registers a timed event that pulls a random database
 * message, and the fade-out callback asks ChatDataManager for a system message to show next. The
 * parent's position follows SceneSwitch.curUI each frame unless ForceSetPosition has pinned it.
 */
using UnityEngine;

public class FontMoveHComponent : MonoBehaviour {
	
	//实例
	private static FontMoveHComponent instance;
	
	private Transform tf;
	//label
	private UILabel txtLabel;
	//移动的速度
	public float speed = 40f;

	//是否移动
	private bool isMove;
	//totalWidth占总宽度
	private float totalWidth;
	private UIPanel parentPanel;
	//是否需特殊设置坐标
	private bool isForcePos=false;
	private Transform parentTf;
	
	public Vector3 homePos = new Vector3(0,464,0);
	public Vector3 battlePos = new Vector3(0,342,0);
	public Vector3 otherPos = new Vector3(0,-404,0);
	private float parentHalf=225;//label舞台停滑动停止的位置，label初始化坐标需要y=0，x = ParentHalf
	void Awake()
	{
		// Each Awake overwrites the shared instance, so getInstance returns the most recently
		// awoken banner.
		instance = this;
		parentTf = gameObject.transform.parent;
		tf =transform;
		parentPanel = tf.parent.GetComponent<UIPanel>();
		txtLabel = GetComponent<UILabel>();
		if(parentPanel !=null)
		{
			// The panel starts invisible; SetView fades it in.
			parentPanel.alpha=0;
		}	
	}
	
	public static FontMoveHComponent getInstance()
	{
		return instance;
	}
	
	void Start () {
	}
	
	public void StartScroll()
	{
		// A value of zero or less leaves the timer unregistered.
		float time = SQLiteDataManager.GetInstance().GetConstInt(25, 1);
		if(time >0)
		{
			TimeManager.GetInstance().AddEvent(getMsgFromDB,time,0,-1,true);
		}
	}
	
	void Update()
	{
		SetPosition();
		if(isMove==false || parentPanel==null) return;
		
		transform.localPosition += Vector3.right * (-Time.deltaTime*speed);
		// The scroll ends once the label has fully left, e.g. a 300-wide label starting at x 225
		// has totalWidth 530 and stops at x -530.
		if (Mathf.Abs(transform.localPosition.x) >= totalWidth)
		{
			isMove = false;
			// The fade-out callback removes this tween and fetches the next message.
			TweenAlpha tween = tf.parent.gameObject.AddComponent<TweenAlpha>();
			EventDelegate.Add(tween.onFinished, alphaDisFinish);
			tween.from=1;
			tween.to=0;
			tween.duration=0.5f;
		}
	}
	
	public void SetView(string str)
	{
		txtLabel.text = str;
		SetPosition();
		//设置舞台位置
		transform.localPosition = new Vector3(parentHalf,0,0);
		totalWidth = parentHalf+ txtLabel.localSize.x+5;
		if(parentPanel !=null)
		{
			TweenAlpha tween = tf.parent.gameObject.AddComponent<TweenAlpha>();
			EventDelegate.Add(tween.onFinished, alphaFinish);
			tween.from=0;
			tween.to=1;
			tween.duration=0.8f;
		}else{
			// With no panel to fade, scrolling starts at once.
			isMove=true;
		}
	}
	
	void SetPosition()
	{
		if(isForcePos) return;
		// Picks one of three inspector positions from the current UI screen id.
		if(SceneSwitch.curUI ==9)
		{
			parentTf.localPosition = homePos;
		}else if(SceneSwitch.curUI==1)
		{
			parentTf.localPosition = battlePos;
		}else{
			parentTf.localPosition = otherPos;
		}
	}
	
	public void ForceSetPosition(Vector3 pos)
	{
		isForcePos=true;
		parentTf.localPosition = pos;
	}
	
	public void RecoverPosition()
	{
		isForcePos = false;
	}
	
	void alphaFinish()
	{
		Destroy(tf.parent.gameObject.GetComponent<TweenAlpha>());
		isMove=true;
	}
	
	void alphaDisFinish()
	{
		Destroy(tf.parent.gameObject.GetComponent<TweenAlpha>());
		getMsg();
	}
	
	void getMsg(){
		string str = ChatDataManager.GetInstance().GetSystemScrollMsg();
		if(str == null) return ;
		// A message arriving mid-scroll is dropped rather than queued.
		if(isMove==true) return;
		
		SetView(str);
	}
	
	
	void getMsgFromDB()
	{
		string str = SQLiteDataManager.GetInstance().GetScrollCtxRandom();
		if(str == null ||str.Equals(string.Empty))return;
		if(isMove==true) return;
		if(SceneSwitch.curUI==3 || SceneSwitch.curUI ==0) return;
		SetView(str);
	}
}
