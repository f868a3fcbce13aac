/*
 * Loops a label through a four-second iTween cycle: fade out, turn green and fade in, fade out,
 * turn white and fade in, then restart. Each step's oncomplete names the next method by string, so
 * renaming one breaks the loop. StopEffect pauses and resets the label to opaque white. ShowEffect
 * resumes an existing tween or starts a new cycle.
 */
using UnityEngine;

public class TweenColorEffect : MonoBehaviour {

	public UILabel label;

	public void StopEffect()
	{
		iTween.Pause(gameObject);
		label.color = Color.white;
		label.alpha = 1.0f;
	}

	public void ShowEffect()
	{
		if (gameObject.GetComponent<iTween>() == null)
		PlayNameAnimation();
		else
			iTween.Resume(gameObject);
	}

	
	public void PlayNameAnimation()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", 1.0f, "to", 0.0f, "time", 1.0f,
		               "onupdatetarget", gameObject, "onupdate", "UpdateAlpha",
		               "oncompletetarget", gameObject, "oncomplete", "UpdateWhiteAlphaComplete"));
	}
	
	private void UpdateWhiteAlphaComplete()
	{
		label.color = Color.green;
		label.alpha = 0.0f;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.0f, "to", 1.0f, "time", 1.0f,
		               "onupdatetarget", gameObject, "onupdate", "UpdateAlpha",
		               "oncompletetarget", gameObject, "oncomplete", "UpdateGreenAlphaComplete"));
	}
	
	private void UpdateGreenAlphaComplete()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", 1.0f, "to", 0.0f, "time", 1.0f,
		               "onupdatetarget", gameObject, "onupdate", "UpdateAlpha",
		               "oncompletetarget", gameObject, "oncomplete", "UpdateWhiteAlphaComplete2"));
	}
	
	private void UpdateWhiteAlphaComplete2()
	{
		label.color = Color.white;
		label.alpha = 0.0f;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.0f, "to", 1.0f, "time", 1.0f,
		               "onupdatetarget", gameObject, "onupdate", "UpdateAlpha",
		               "oncompletetarget", gameObject, "oncomplete", "PlayNameAnimation"));
	}
	
	/// <summary>
	/// Receives each interpolated value from iTween's onupdate.
	/// </summary>
	private void UpdateAlpha(float newVal)
	{
		label.alpha = newVal;
	}
}
