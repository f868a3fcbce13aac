/*
 * Fills the evolution requirement labels. The first five state a minimum level, and every later
 * label asks for one same-role card with that level and the quality's colour name.
 */
using UnityEngine;

public class CardEvolutionTip : MonoBehaviour {

	public UILabel[] info;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void UpdateEvolutionTipInfo(int level, int quality){

		int arrayLength = info.Length;
		for (int i = 0; i < arrayLength; i++) {

			if(i < 5){
				info[i].text = string.Format("至少{0}阶层",level);
			}else{
				info[i].text = string.Format("一张至少{0}阶层{1:s}品质同角色卡牌",level,CheckCardQualityName(quality));
			}
		}
	}

	private string CheckCardQualityName(int quality){

		// The raw quality is normalised first, and any value outside 1 to 5 gives an empty name.
		quality = GameUtils.getQuality (quality);
		string qualityName = string.Empty;

		switch (quality) {
		case 1:
			qualityName = "白色";
			break;
		case 2:
			qualityName = "绿色";
			break;
		case 3:
			qualityName = "蓝色";
			break;
		case 4:
			qualityName = "紫色";
			break;
		case 5:
			qualityName = "紫金色";
			break;
			
		}

		return qualityName;

	}

}
