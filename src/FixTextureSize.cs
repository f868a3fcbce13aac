using UnityEngine;

[ExecuteInEditMode]
public class FixTextureSize : MonoBehaviour {

	[HideInInspector]
	public Vector2 borderPadding = new Vector2(52, 94);
	public bool autoResize = true;
	
	// Use this for initialization

	void Start () {

	}

	
	// Update is called once per frame
	void Update () {
		UISprite sprite = gameObject.GetComponent<UISprite>();
		if (sprite != null) {
			sprite.width = 52;
			sprite.height = 94;
		}
	}
}
