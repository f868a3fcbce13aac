/*
 * Moves a blade object opposite to the first touch's drag. Start creates the blade as a child of
 * this object's parent, and each frame a moved touch shifts it by its delta times speed.
 */
using UnityEngine;

public class InputSlideScreen : MonoBehaviour {
	//刀片--用于切砍
	private GameObject blade;
	//完成加载回调
	public SlideFinishCallBack finishCallback;
	public delegate void SlideFinishCallBack();

	private float speed = 0.1f;
	//初始化
	void Start(){
		createBlade();//创建刀的重用特效
	}

	// Update is called once per frame
	void Update () {
		if(blade==null) return;
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
				// Example: a drag delta of (20, -10) moves the blade by (-2, 1, 0) along its own
				// local axes.
				blade.transform.Translate(-deltaPos.x * speed, -deltaPos.y * speed, 0);
			}
		}
	}
	//创建刀的重用特效
	private void createBlade(){
		GameObject knife = ResManager.LoadRes(string.Empty) as GameObject;
		blade = NGUITools.AddChild(transform.parent.gameObject,knife);
	}
}
