using UnityEngine;

public class InputTest : MonoBehaviour {
	
	private int speed = 3;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		GLogger.Log("============"+Input.touchCount);
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
				// Only a touch in its Began phase moves this object, mirrored and three times the
				// finger's delta.
				transform.Translate(-deltaPos.x * speed, -deltaPos.y * speed, 0);
			}
		}
	}
}
