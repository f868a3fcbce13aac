/*
 * Fills a full-screen skill display with the card's image from the bundle and the skill name
 * texture from "Art/Battle/Skillname/AE_" plus the id. It also plays the full-screen skill sound.
 */
using UnityEngine;

public class FullSkillComponent : MonoBehaviour {
	public UITexture cardImg;
	public UITexture skillName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setFullSkillRes(int cardMark, int skillEffectId) {
		setCardImg (cardMark);
		setSkillName (skillEffectId);
	}

	private void setCardImg(int mark) {
		GLogger.Log (cardImg+"===========setCardImgsetCardImg==========="+mark);
		var temp = BundleManager.GetInstance ().LoadAsset (1, mark, false);
		// If either the target or the loaded asset is null, the texture is left as it was.
		if (cardImg != null && temp != null) {
			cardImg.mainTexture = temp as Texture;
		}
	}

	private void setSkillName(int skillId) {
		if (skillName != null) {
			// A resource that is not a Texture throws InvalidCastException here.
			skillName.mainTexture = (Texture)ResManager.LoadRes ("Art/Battle/Skillname/AE_" + skillId);
		}
	}

	public void PlayFullSkillAudio() {
		AudioManager.GetInstance ().PlayWhichEffect ("Sound_Skill_QuanPing");
	}
}
