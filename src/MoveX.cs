/*
 * Moves the object along local x by moveSpeed per frame and jumps it back to resetPosX once x is
 * at or below moveEndX; z is forced to 0.
 */
using UnityEngine;

public class MoveX : MonoBehaviour {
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
        transform.localPosition = new Vector3(transform.localPosition.x + moveSpeed, transform.localPosition.y, 0);

        if (transform.localPosition.x <= moveEndX)
        {
            transform.localPosition = new Vector3(resetPosX, transform.localPosition.y, 0);
        }
    }
}
