using UnityEngine;

/// <summary>
/// Spins about z at delateTime degrees per second while active.
/// </summary>
public class SetRotateRound : MonoBehaviour {
	public int delateTime = 300;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (NGUITools.GetActive (gameObject)) {
			transform.Rotate (Vector3.forward * Time.deltaTime * delateTime);		
		}
	}		
}
