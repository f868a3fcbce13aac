using UnityEngine;

/// <summary>
/// Sets the engine frame cap from the inspector value, 60 by default.
/// </summary>
public class UpdateFrame : MonoBehaviour {

	// 帧率
	public int            targetFrameRate             = 60;

	void Awake () {
		Application.targetFrameRate = targetFrameRate;
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
