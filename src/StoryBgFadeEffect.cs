/*
 * Animates UI transparency with iTween. Start fades the UIPanel at Camera/Panel/Story under the UI
 * root from its current alpha to 0. A second chain raises and then lowers the alpha of a sibling
 * texture named Dark. Each Active method looks up its nodes, stores the one to change in panelTF
 * and starts a tween whose callbacks are named by string. Every chain shares panelTF, so callbacks
 * write to whichever node the latest Active call stored.
 */
using UnityEngine;

public class StoryBgFadeEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		ActiveFadeIn();//播放 fadein 效果
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// 激活 fade in 效果
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private  bool  ActiveFadeIn()
	{
		// A sibling named Dark must exist under the parent, since it is used before any null
		// check; it is hidden before the lookups, so it stays hidden even when the method returns
		// false.
		Transform  parent1=transform.parent;
		panelTF=parent1.FindChild("Dark");
		panelTF.gameObject.SetActive(false);
		GameObject root = NGUITools.GetRoot(gameObject);
		// Camera, Panel and Story are each looked up by name under the previous node; a missing
		// level logs and returns false without starting a tween.
		Transform camera = root.transform.FindChild("Camera");
			
		if(camera==null)
		{
			GLogger.Log("Can't found Camera Node in your Scene");
			return false;
		}
			
		Transform parent = camera.FindChild("Panel");
			
		if(parent==null)
		{
			GLogger.Log("Can't found Panel Node in your Scene");
			return false;
		}
		
		panelTF=parent.FindChild("Story");
		
		if(panelTF==null)
		{
			GLogger.Log("Can't found Panel Node in your Scene");
			return false;
		}
		
		curAlpha = panelTF.GetComponent<UIPanel>().alpha;
		
		// The tween lasts fadeTime seconds with easeInQuart, value = from + (to - from) * t^4 for
		// elapsed fraction t. From alpha 1 at half time that gives 1 - 0.0625 = 0.9375, so the
		// panel stays nearly opaque and clears quickly near the end.
		iTween.ValueTo(gameObject,iTween.Hash("from", curAlpha,"to", 0f,"easetype",iTween.EaseType.easeInQuart,"time",fadeTime ,"onupdatetarget",gameObject,"onupdate","UpdateFadeIn","oncompletetarget",gameObject,"oncomplete","CompleteFadeIn")); 
		
		return true;
	}
	
	public float fadeTime=1.0f;//仍旧淡入淡出动画执行所需要的时间
	public float fadevalue=0.1f;//每次改变的Alpha值
	public float maxAlpha=1.0f;//动画激活过程中需要达到的阿尔法最大值
	public float mixAlpha=0.0f;//动画激活过程中需要达到的阿尔法最小值
	private bool fadeIn = true;//判断是否为淡入过程
	private Transform panelTF;//panel的Transform
	private float curAlpha;
	
	/// <summary>
	/// 每次淡入
	/// </summary>
	/// <param name="newValue">New value.</param>
	private void UpdateFadeIn(float newValue)
	{
	
		GLogger.Log("newValue = "+newValue);
		// iTween calls this by name on every step; renaming it, or any other onupdate or
		// oncomplete target, silently stops the callback without a compile error.
		panelTF.GetComponent<UIPanel>().alpha=newValue;
	}
	
	/// <summary>
	/// 完成淡入效果后开始执行的方法
	/// </summary>
	private void CompleteFadeIn()
	{
	
		GLogger.Log("CompleteFadeIn");
	}
	
	
	/// <summary>
	/// 激活 fade Out 效果
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private  bool  ActiveFadeOut()
	{
		Transform  parent1=transform.parent;
		panelTF=parent1.FindChild("Dark");
		panelTF.gameObject.SetActive(false);
		GameObject root = NGUITools.GetRoot(gameObject);
		Transform camera = root.transform.FindChild("Camera");
			
		if(camera==null)
		{
			GLogger.Log("Can't found Camera Node in your Scene");
			return false;
		}
			
		Transform parent = camera.FindChild("Panel");
			
		if(parent==null)
		{
			GLogger.Log("Can't found Panel Node in your Scene");
			return false;
		}
		
		panelTF=parent.FindChild("Story");
		
		if(panelTF==null)
		{
			GLogger.Log("Can't found Panel Node in your Scene");
			return false;
		}
		
		curAlpha = panelTF.GetComponent<UIPanel>().alpha;
		
		// Unlike the fade-in, this one always starts at 0 and rises to 1, whatever alpha the Story
		// panel had.
		iTween.ValueTo(gameObject,iTween.Hash("from", 0f,"to", 1f,"easetype",iTween.EaseType.easeInQuart,"time",fadeTime ,"onupdatetarget",gameObject,"onupdate","UpdateFadeOut","oncompletetarget",gameObject,"oncomplete","CompleteFadeOut")); 
		
		
		
		return true;
	}
	
	
	
	/// <summary>
	/// 每次淡出
	/// </summary>
	/// <param name="newValue">New value.</param>
	private void UpdateFadeOut(float newValue)
	{
	
		GLogger.Log("newValue = "+newValue);
		panelTF.GetComponent<UIPanel>().alpha=newValue;
	}
	
	/// <summary>
	/// 完成淡出效果后开始执行的方法
	/// </summary>
	private void CompleteFadeOut()
	{
	
		GLogger.Log("CompleteFadeIn");
	}
	
		/// <summary>
	/// 激活 Dark 效果
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private  bool  ActivetoDark()
	{
		Transform  parent1=transform.parent;
		panelTF=parent1.FindChild("Dark");
		panelTF.gameObject.SetActive(true);
		
		curAlpha = panelTF.GetComponent<UITexture>().alpha;
			
		
		// With the defaults mixAlpha 0, maxAlpha 1 and fadeTime 1, Dark's texture alpha rises from
		// 0 to 1 over one second. CompletetoDark then starts ActivetoBright, which brings it back
		// to 0 over another second.
		iTween.ValueTo(gameObject,iTween.Hash("from", mixAlpha,"to", maxAlpha,"easetype",iTween.EaseType.easeInQuart,"time",fadeTime ,"onupdatetarget",gameObject,"onupdate","UpdatetoDark","oncompletetarget",gameObject,"oncomplete","CompletetoDark")); 
		
		
		
		return true;
	}
	
	
	
	/// <summary>
	/// 每次变暗
	/// </summary>
	/// <param name="newValue">New value.</param>
	private void UpdatetoDark(float newValue)
	{
	
		GLogger.Log("newValue = "+newValue);
		panelTF.GetComponent<UITexture>().alpha=newValue;
	}
	
	/// <summary>
	/// 完成变暗效果后开始执行的方法
	/// </summary>
	private void CompletetoDark()
	{
	
		GLogger.Log("CompleteFadeIn");
		ActivetoBright();
	}
	
	
	/// <summary>
	/// 激活 Bright 效果
	/// </summary>
	/// <returns>
	/// A <see cref="System.Boolean"/>
	/// </returns>
	private  bool  ActivetoBright()
	{
		Transform  parent1=transform.parent;
		panelTF=parent1.FindChild("Dark");
		panelTF.gameObject.SetActive(true);
		
		curAlpha = panelTF.GetComponent<UITexture>().alpha;
		
		iTween.ValueTo(gameObject,iTween.Hash("from", maxAlpha,"to", mixAlpha,"easetype",iTween.EaseType.easeInQuart,"time",fadeTime ,"onupdatetarget",gameObject,"onupdate","UpdatetoBright","oncompletetarget",gameObject,"oncomplete","CompletetoBright")); 
		
		
		
		return true;
	}
	
	
	
	/// <summary>
	/// 每次变亮
	/// </summary>
	/// <param name="newValue">New value.</param>
	private void UpdatetoBright(float newValue)
	{
	
		GLogger.Log("newValue = "+newValue);
		panelTF.GetComponent<UITexture>().alpha=newValue;
	}
	
	/// <summary>
	/// 完成变亮效果后开始执行的方法
	/// </summary>
	private void CompletetoBright()
	{
	
		GLogger.Log("CompleteFadeIn");
		
		
	}
	
}
