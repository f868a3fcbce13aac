using UnityEngine;

/// <summary>
/// 新手引导 view on Prefab/Guide/Guide. showGuild shows a step: its animation
/// (Prefab/Guide/GuideAnim_ + guidePrefabId) when it has one, and waits for a click on the guided
/// object, which is that animation or, without one, the object named guideObjectName. The click
/// calls finishCallback; the guided button's own handler calls GuideController.nextGuide.
/// </summary>
public class GuideView : MonoBehaviour
{
    public delegate void GuideFinishCallBack();

    public GuideFinishCallBack finishCallback;

    private GameObject guideAnim;
    private GameObject guideTarget;
    private UIEventListener.VoidDelegate clickHandler;
    // Raised by each showGuild and destoryAnim, so a click handler of an earlier step (still
    // running in the same click, after the guided button's own handler moved the guide on)
    // does nothing.
    private int guideStep;

    /// <summary>
    /// index: GuideController always passes 0.
    /// </summary>
    public void showGuild(GuideData data, int index)
    {
        destoryAnim();
        DisableDrag(false);
        if (data.guidePrefabId > 0)
        {
            guideAnim = NGUITools.AddChild(gameObject, ResManager.LoadRes(BaseRes.RES_GUIDE_ANIM_PREFAB + data.guidePrefabId) as GameObject);
            guideTarget = guideAnim;
        }
        else if (!string.IsNullOrEmpty(data.guideObjectName))
        {
            guideTarget = GameObject.Find(data.guideObjectName);
        }

        if (guideTarget != null)
        {
            int step = guideStep;
            clickHandler = delegate(GameObject go)
            {
                if (step == guideStep)
                {
                    ClickGuideTarget();
                }
            };
            UIEventListener.Get(guideTarget).onClick += clickHandler;
        }
        else
        {
            GLogger.Log("GuideView showGuild no guide object: " + data.guideObjectName);
        }
    }

    private void ClickGuideTarget()
    {
        UIEventListener.Get(guideTarget).onClick -= clickHandler;
        guideTarget = null;
        guideStep++;
        if (finishCallback != null)
        {
            finishCallback();
        }
    }

    /// <summary>
    /// Hides or shows what the guide draws (its children), keeping the guide itself active.
    /// </summary>
    public void HiddenAndShow(bool value)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// true switches off the guide's full-screen collider, which blocks drags and clicks outside
    /// the guided object while a step shows.
    /// </summary>
    public void DisableDrag(bool value)
    {
        if (collider != null)
        {
            collider.enabled = !value;
        }
    }

    /// <summary>
    /// Removes the step's animation and stops waiting for the click.
    /// </summary>
    public void destoryAnim()
    {
        guideStep++;
        if (guideTarget != null)
        {
            UIEventListener.Get(guideTarget).onClick -= clickHandler;
            guideTarget = null;
        }
        if (guideAnim != null)
        {
            // Detached first, as Destroy only takes effect at the end of the frame.
            guideAnim.transform.parent = null;
            Destroy(guideAnim);
            guideAnim = null;
        }
    }
}
