/*
 * One animated face cell. SetInfo stores the face name and sets the sprite animation to frames
 * prefixed with the name plus "_" at the given rate. A click passes the stored name to
 * clickCallBack.
 */
using UnityEngine;

public class FaceView : MonoBehaviour {

	public UISpriteAnimation spriteAnim;
	public UISprite sprite;
	public System.Action<string> clickCallBack;
	
	private string faceName;
	
	private void Awake()
	{
		UIEventListener.Get(gameObject).onClick = ClickView;
	}
	
	private void ClickView(GameObject gb)
	{
		if (clickCallBack != null)
		{
			clickCallBack(faceName);
		}
	}

	public void SetInfo(string name, int frame = 6)
	{
		faceName = name;
		spriteAnim.namePrefix = name + "_";
		spriteAnim.framesPerSecond = frame;
	}
	
	public void SetInfo(string name, Vector3 pos, int frame = 6)
	{
		SetInfo(name, frame);
		transform.position = pos;
	}
	
	public void SetAtlas(UIAtlas atlas)
	{
		// A null atlas keeps the current one.
		if (atlas != null)
		{
			sprite.atlas = atlas;	
		}
	}
	
	
	public void SetPivot(UIWidget.Pivot pivot)
	{
		sprite.pivot = pivot;
	}
}
