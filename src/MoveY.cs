/*
 * Moves the object along local y by moveSpeed per frame and returns it to y = resetPosX once y
 * reaches moveEndX. Only y is driven despite the X names, and z is forced to 0.
 */
using UnityEngine;

public class MoveY : MonoBehaviour {
    public float moveEndX;
    public float resetPosX = -138;
    public float moveSpeed = 0.8f;

    // Use this for initialization
    void Start()
    {
	
    }
	
    // Update is called once per frame
    void Update()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + moveSpeed, 0);

        if (transform.localPosition.y >= moveEndX)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, resetPosX, 0);
        }
    }
}
