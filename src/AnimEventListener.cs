using System;
using UnityEngine;

/// <summary>
/// Passes the animation events of its clip (AnimStart, AnimMiddle, AnimEnd, called by name) to
/// the callbacks, each with this GameObject.
/// </summary>
public class AnimEventListener : MonoBehaviour
{
    private Action<GameObject> startCallback;
    private Action<GameObject> middleCallback;
    private Action<GameObject> endCallback;

    public void InitAnimEventListener(Action<GameObject> startCallback, Action<GameObject> middleCallback, Action<GameObject> endCallback)
    {
        this.startCallback = startCallback;
        this.middleCallback = middleCallback;
        this.endCallback = endCallback;
    }

    public void AnimStart()
    {
        if (startCallback != null)
        {
            startCallback(gameObject);
        }
    }

    public void AnimMiddle()
    {
        if (middleCallback != null)
        {
            middleCallback(gameObject);
        }
    }

    public void AnimEnd()
    {
        if (endCallback != null)
        {
            endCallback(gameObject);
        }
    }
}
