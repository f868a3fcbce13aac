/*
 * Controls the alpha and transforms of a full-screen card picture made of a person sprite, a
 * background sprite and an optional light-effect child named AE_bg. Awake finds these children and
 * their materials, so every other method depends on it having run. setSpriteRanderAlpha writes the
 * shader's _Progress value when the material has one, and otherwise the sprite colour's alpha;
 * UpdateAlpha applies one value to all three parts. AlphaTween and BreathState drive UpdateAlpha
 * through iTween by message name, and only AlphaTween ends by calling the stored completion
 * callback.
 */
using UnityEngine;

public class CardFullScreenView : MonoBehaviour {

	GameObject personObj;
	GameObject bgObj;
	GameObject personAE;//人物光效
	PlayMakerFSM personFSM;

	Material personMat;
	Material bgMat;
	Material personAEMat;//人物光效材质

	/// <summary>
	/// Holds the callback of the latest AlphaTween; starting another AlphaTween replaces it, even
	/// before the earlier one finishes.
	/// </summary>
	CompleteCallback completeCallback;
	public delegate void CompleteCallback();

	void Awake () {
		personObj = gameObject.transform.FindChild("personImg").gameObject; 
		bgObj = gameObject.transform.FindChild("bgImg").gameObject;

		personMat = personObj.GetComponent<SpriteRenderer>().material; 
		personFSM = personObj.GetComponent<PlayMakerFSM>();
		// When AE_bg is missing, personAE and personAEMat stay null and are skipped by every later
		// method.
		if(personObj.transform.FindChild("AE_bg")!=null){
			personAE = personObj.transform.FindChild("AE_bg").gameObject;
		}
		if(personAE!=null){
			personAEMat = personAE.renderer.material;
		}
		bgMat = bgObj.GetComponent<SpriteRenderer>().material; 
	
	}

	void Start () {

	}
	void Update () {

	}

	public void initBackground(float value){

		setSpriteRanderAlpha(personObj,value);
		setSpriteRanderAlpha(bgObj,value);

		if(personAEMat!=null){
			setShadermaterialAlpha(personAEMat,value);
		}
	}

	/// <summary>
	/// Resets both transforms and sets alpha 1 on all parts.
	/// </summary>
	public void Init(){

		ResetPersonTransform();
		ResetBGTransform();
		initBackground(1);
	}

	/// <summary>
	/// 恢复人物的默认属性
	/// </summary>
	public void ResetPersonTransform(){
	
		// This sets the world position, so the person goes to the world origin, not to its
		// parent's origin.
		personObj.transform.position = Vector3.zero;
		personObj.transform.localScale = Vector3.one;
		if(personAE!=null){
			personAE.transform.position = Vector3.zero;
			personAE.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// 恢复背景的默认属性
	/// </summary>
	public void ResetBGTransform(){
		bgObj.transform.position = Vector3.zero;
		bgObj.transform.localScale = Vector3.one;
	}
		
	public void setShadermaterialAlpha(Material target, float alpha){

		if (target != null) {

			target.SetFloat("_Progress", alpha);
		
		}
		
	}

	public void setSpriteRanderAlpha(GameObject gb, float alpha){

		SpriteRenderer curRander = gb.GetComponent<SpriteRenderer>();
		if (curRander.material.HasProperty("_Progress")) {
			setShadermaterialAlpha(curRander.material,alpha);
		}else{

			// The colour is rebuilt from white, so any tint on the sprite is replaced as well; 0.5
			// gives white at half alpha.
			Color originalColor = Color.white;
			curRander.color = new Color(originalColor.r, originalColor.g, originalColor.b, alpha);
		}
	}

	public void PersonBreath(){
		personFSM.SendEvent("breath");
	}


	public void AlphaTween(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType, CompleteCallback completeCallback){

		// iTween calls UpdateAlpha on every update and CompleteAlphaTween at the end, by name on
		// this object, so those method names must stay as they are.
		this.completeCallback = completeCallback;
		//tween a single value
		iTween.ValueTo(gameObject, iTween.Hash("from", fromValue,
		                                       "to", toValue,
		                                       "time", time,
		                                       "easetype", easeType,
		                                       "looptype", loopType,
		                                       
		                                       "onupdatetarget", gameObject,
		                                       "onupdate", "UpdateAlpha",
		                                       
		                                       "oncompletetarget", gameObject,
		                                       "oncomplete", "CompleteAlphaTween"));
		
	}

	public void BreathState(float fromValue, float toValue, float time, iTween.EaseType easeType, iTween.LoopType loopType){
		
		iTween.ValueTo(gameObject, iTween.Hash("from", fromValue,
		                                       "to", toValue,
		                                       "time", time,
		                                       "easetype", easeType,
		                                       "looptype", loopType,
		                                       
		                                       "onupdatetarget", gameObject,
		                                       "onupdate", "UpdateAlpha"));
		
	}

	void UpdateAlpha(float newValue){

		setSpriteRanderAlpha(personObj,newValue);
		setSpriteRanderAlpha(bgObj,newValue);
		
		if(personAEMat!=null){
			
			setShadermaterialAlpha(personAEMat, newValue);
		}
	
	}

	void CompleteAlphaTween(){
		if (completeCallback != null) {
			completeCallback();
		}
	
	}

}
