/*
 * Turns a row of button GameObjects into a single-choice selector. Start caches one UISprite per
 * button, subscribes each to clicks and shows startState as selected. clickCallBack restyles all
 * buttons and reports only real changes through selected. deActive, deActive2, labelList1 and
 * labelList2 are indexed in parallel with toggleButton, so each needs at least as many entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class SplendidToggleButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		markBG = new List<UISprite>();
		for (int i = 0;i < toggleButton.Length;i++){
			// GetComponentInChildren also checks the button itself, so markBG[i] is the first
			// UISprite on or under button i.
			markBG.Add(toggleButton[i].GetComponentInChildren<UISprite>());
			UIEventListener.Get(toggleButton[i]).onClick +=  this.clickCallBack;
		}
		// UpdateLabel is not called here, so both label lists keep their scene state until the
		// first click.
		Mark(startState);
		Deactive(startState);
		currentSelect = startState;
	}
	
	public int startState;
	public GameObject[] toggleButton;
	public GameObject[] deActive;
	public GameObject[] deActive2;
	
	private int currentSelect;
	
	private List<UISprite> markBG;
	
	public delegate void SelectProp(int index);
	public SelectProp selected;
	
	public GameObject[]	labelList1;
	public GameObject[]	labelList2;
	
	private void Mark(int index){
		for (int i = 0;i < toggleButton.Length;i++){
			if(i != index){
				markBG[i].spriteName = "UI_Jingcaihuodong10_Bth";
			}else{
				markBG[i].spriteName = "UI_Jingcaihuodong09_Bth";
			}
		}
	}
	private void UpdateLabel(int index){
		
		for (int i = 0;i < toggleButton.Length;i++){
			if(i != index){
				labelList1[i].SetActive(false);
				labelList2[i].SetActive(true);
			}else{
				labelList1[i].SetActive(true);
				labelList2[i].SetActive(false);
			}
		}
	}
	private void Deactive(int index){
		for (int i = 0;i < toggleButton.Length;i++){
			if(deActive[i] == null)
				continue;
			if(i != index){
				
				deActive[i].SetActive(false);
				deActive2[i].SetActive(false);
			}else{
				deActive[i].SetActive(true);
				deActive2[i].SetActive(true);
			}
		}
	}
	private void clickCallBack(GameObject gb){
		for (int i = 0; i < toggleButton.Length; i++) {
			if(gb == toggleButton[i]){
				Deactive(i);
				Mark(i);
				UpdateLabel(i);
				// Clicking the already selected button restyles it but does not fire selected;
				// Start does not fire it either.
				if( selected != null && currentSelect != i){
					selected(i);
				}
				currentSelect = i;
			}
		}
	}
}
