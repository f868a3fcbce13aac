/*
 * Hides the parent object when HiddenParent is called, e.g. from an animation.
 */
using UnityEngine;

public class AnimPlayEndHidden : MonoBehaviour
{

    public AnimPlayEndHidden()
    {
    }
    public void HiddenParent()
    {
        gameObject.transform.parent.gameObject.SetActive (false);

    }

}
