// Stand-in for NGUI (Unity plug-in): UITweener and TweenAlpha/TweenPosition/TweenScale; a playing tween sets its end value at once and calls its finish callbacks.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public GameObject eventReceiver;
	public string callWhenFinished;

	private bool mForward = true;

	public void Play() { Play(true); }

	public void PlayForward() { Play(true); }

	public void PlayBackward() { Play(false); }

	public void Play(bool forward)
	{
		mForward = forward;
		enabled = true;
		Update();
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		Sample(mForward ? 0f : 1f);
	}

	// An enabled tween finishes on its next frame.
	void Update()
	{
		if (!enabled) return;
		Sample(mForward ? 1f : 0f);
		enabled = false;
		EventDelegate.Execute(onFinished);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	// factor 0 is "from", 1 is "to".
	protected abstract void Sample(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	// The panel on this object, else the first widget in it or its children.
	protected override void Sample(float factor)
	{
		UIRect rect = GetComponent<UIPanel>();
		if (rect == null) rect = GetComponentInChildren<UIWidget>();
		if (rect != null) rect.alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}
