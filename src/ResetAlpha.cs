using UnityEngine;

public class ResetAlpha : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Sets the sprite's alpha to 1, and does nothing without a UISprite.
	/// </summary>
	public void SetAlphaToZero()
	{
		UISprite sp = gameObject.GetComponent<UISprite>();
		if(sp != null)
		{
			sp.alpha=1;
		}
	}
}
