/*
 * Moves its object 8000 units off in x and y at start, then ReShow restores the saved position,
 * removes this component and runs the optional callback.
 */
using System;
using UnityEngine;

public class ActiveGameObject : MonoBehaviour
{
    Vector3 orginalPositon = Vector3.zero;
	// Use this for initialization
	void Start () {

        Transform transform = this.transform;
        orginalPositon = transform.localPosition;
        // Offset applied after saving, so ReShow can undo it exactly.
        transform.localPosition += new Vector3(8000, 8000, 0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ReShow(Action callBack) {
        gameObject.transform.localPosition = orginalPositon;
        DestroyObject(this);
        if (callBack != null) {
            callBack();
        }
    }
}
