/*
 * Slides a list item in from the right. setPosition stores the current local position as the
 * target, moves the object two screen widths to the right and activates it. After a delay based on
 * `time`, MoveX enables the TweenPosition to animate the item back to the target.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
[RequireComponent(typeof(TweenPosition))]
public class ItemListFadeInEffect : MonoBehaviour {




    public Vector3 targetX, fromX;
    private TweenPosition anim;

    public void setPosition(int time, bool isActive = true)
    {
        targetX = new Vector3(transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z);

        fromX = new Vector3(transform.localPosition.x + Screen.width * 2, this.transform.localPosition.y, this.transform.localPosition.z);

        transform.localPosition = fromX;

        // Activating the object runs OnEnable, which fetches and disables the tween before MoveX
        // uses it.
        gameObject.SetActive(true);
        

        if (isActive)
        {
            StartCoroutine(MoveX(time));
        }
        else
        {
            OnDisable();
        }
    }

    void OnEnable()
    {
        
        anim = gameObject.GetComponent<TweenPosition>();

        anim.enabled = false;

        anim.duration = 0.25f;
    }
    void OnDisable()
    {
        StopAllCoroutines();
        // Disabling the object mid-slide snaps it to its target, so it is never left off-screen.
        transform.localPosition = targetX;
    }
   

	public IEnumerator MoveX(int time)
    {
        anim.Reset();
        transform.localPosition = fromX;
	
        anim.from = fromX;
        anim.to = targetX;
        EventDelegate.Add(anim.onFinished,SetTargetPosition);

        // The delay grows with `time`: for example, time 3 waits 3*0.1+0.1 = 0.4 seconds before
        // the 0.25-second tween starts.
        yield     return new WaitForSeconds(time *0.1f+0.1f );
        anim.enabled = true;
	}

     public void SetTargetPosition()
     {
         transform.localPosition = new Vector3(targetX .x, this.transform.localPosition.y, this.transform.localPosition.z);
     }
}
