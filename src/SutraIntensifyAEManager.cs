/*
 * Plays the success effect for strengthening. It shows and tweens the tip label, spawns the
 * success prefab under intensifySutraSlot, and uses a one-second iTween move of this object as a
 * timer whose completion calls IntensifySucessAEOver. That callback runs the caller's delegate,
 * hides the tip and deactivates the oldest spawned effect. m_animationList keeps spawned effects
 * in spawn order, so the oldest one is removed first.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 经书强化特效管理类
/// </summary>
public class SutraIntensifyAEManager : MonoBehaviour {
	public delegate void VoidDelegate();
	/// <summary>
	/// 强化成功特效Prefab
	/// </summary>
	public Object intensifySucessAE;
	
	/// <summary>
	/// 强化失败特效Prefab
	/// </summary>
	public Object intensifyFailedAE;
	
	/// <summary>
	/// 强化经书的位置
	/// </summary>
	public GameObject intensifySutraSlot;

    private VoidDelegate playAEOver = null;
	
	public UIButton lvUpBtn;
	
	public UIButton lvUpAutoBtn;
	
	public UILabel lvUpTips;
	
	public string lvtipStr;
	
	private List<GameObject> m_animationList = new List<GameObject>();
	
	/// <summary>
	/// 播放强化成功的特效
	/// </summary>
	public void StartIntensifySucessAE(VoidDelegate endCallback) {
		
		// The tweens are reset before the label is shown, so a repeated success restarts the fade
		// and the move from their start values.
		lvUpTips.gameObject.GetComponent<TweenAlpha>().Reset();
		lvUpTips.gameObject.GetComponent<TweenPosition>().Reset();
		lvUpTips.text = lvtipStr;
		lvUpTips.gameObject.SetActive(true);
		lvUpTips.gameObject.GetComponent<TweenAlpha>().Play();
		lvUpTips.gameObject.GetComponent<TweenPosition>().Play();
		playAEOver = endCallback;
		
		// A previous effect that is still listed is hidden before the new one is added, so a quick
		// second success does not stack effects.
		if (m_animationList.Count > 0)
        {
            m_animationList[0].SetActive(false);
            m_animationList.RemoveAt(0);
        }
        GameObject intenAnim = NGUITools.AddChild(intensifySutraSlot, intensifySucessAE as GameObject);
        m_animationList.Add(intenAnim);
		
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 0, 0), "islocal", true, "time", 1f, "oncompletetarget", gameObject, "oncomplete", "IntensifySucessAEOver"));
	}
	
	/// <summary>
	/// 强化成功后回调
	/// </summary>
	public void IntensifySucessAEOver(){
		// With no stored delegate nothing happens here, and the tip label also stays visible.
		if (playAEOver != null) {
            playAEOver();
			lvUpTips.gameObject.SetActive(false);
			if (m_animationList.Count > 0)
	        {
	            m_animationList[0].SetActive(false);
	            m_animationList.RemoveAt(0);
	        }
        }
	}
	
	/// <summary>
	/// 强制关闭特效
	/// </summary>
	public void StopAllAnimation(){
		lvUpTips.gameObject.SetActive(false);
		for(int i=0;i<m_animationList.Count;i++){
				m_animationList[i].SetActive(false);
				m_animationList.RemoveAt(i);
		}
	}
}
