using UnityEngine;

public class EventDispatcherObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The dispatcher only ticks while this component is enabled and its object is active.
		EventDispatcher.GetInstance().OnTick();
	}
}
