/*
 * Shows one sutra's name (coloured by quality), level, parts and battle property lines in NGUI
 * labels, or hides the whole object when given null. Start hides it only if SetSutra has not yet
 * received a sutra, so a call made before Start is not undone.
 */
using UnityEngine;
using System.Collections.Generic;

public class SutraBasicInfoView : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (!sutraAssigned)
			SetSutra(null);
	}
	
	private bool sutraAssigned;
	
	public UILabel sutraName;
	public UILabel sutraLevel;
	public UILabel sutraPart;
	
	public UILabel[] sutraProperty;
 
 	public void SetSutra(Sutra sutra)
    {
        if (sutra != null)
        {
			sutraAssigned = true;
			this.gameObject.SetActive(true);
            SetNameAndQuality(sutra.name, sutra.quality);
            SetLevel(sutra.level);
            SetPart(sutra.part);
            SetBattleProperties(Sutra.GetBattlePropertyStrings(sutra,null));
        }
        else
        	this.gameObject.SetActive(false);
    }
    
    private void SetNameAndQuality(string name, int quality)
    {
        this.sutraName.text = name;
 
        this.sutraName.color = ResManager.GetQualityColor(quality);
    }
 
    private void SetLevel(int level)
    {
        if (level > 0)
        {
            // A level of 3 shows as "+3"; zero or negative levels leave the label empty.
            this.sutraLevel.text = "+" + level.ToString();
        }
        else
        {
            this.sutraLevel.text = string.Empty;
        }
    }
 
    private void SetPart(int[] part)
    {
        // Part names are joined with single spaces and no trailing space. An empty array leaves
        // partShow null and clears the label, while a null array only logs and keeps the previous
        // text.
        string partShow = null;
        if (part != null)
        {
            for (int i = 0; i < part.Length; i++)
            {
                if (i != part.Length - 1)
                {
                    partShow += Sutra.GetSutraPartName(part[i]) + " ";
                }
                //最后一个名字之后不输出空格
                else
                {
                    partShow += Sutra.GetSutraPartName(part[i]);
                }
            }
            this.sutraPart.text = partShow;
        }
        else
        {
            GLogger.Log("法宝部位信息为Null!");
        }
    }
 
    private void SetBattleProperties(List<string> property)
    {
        // Labels beyond the number of strings are cleared, and strings beyond the number of labels
        // are not shown.
        for (int i = 0; i < this.sutraProperty.Length; i++)
        {
            if (i < property.Count)
            {
                this.sutraProperty[i].text = property[i];
            }
            else
            {
                this.sutraProperty[i].text = null;
            }

        }
    }
}
