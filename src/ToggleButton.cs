/*
 * Makes a group of buttons act as a single choice. Start caches each button's child sprite, hooks
 * its click and applies startState. Selecting an index swaps the sprite names, shows only the
 * matching deActive object and flips two label lists. A click on a different button first calls
 * selected; any click then applies the index and resets the scroll bar.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToggleButton : MonoBehaviour {
	
	public int startState;
	
	public string activeSpriteName;
	
	public string deActiveSpriteName;
	
	public GameObject[] toggleButton;//BG列表
	
	public GameObject[] deActive;//为空则选中时被选中项中的Label设为可见
	
	public delegate void SelectProp(int index);
	
	public SelectProp selected;
	
	public UIScrollBar bar;
	
	private int currentSelect;
	
	/// <summary>
	/// markBG[i] belongs to toggleButton[i], so both have the same length.
	/// </summary>
	private List<UISprite> markBG;
	
	public GameObject[] labelList1;//未被选中的
	
	public GameObject[] labelList2;//被选中的
	// Use this for initialization
	void Start () {
		
		markBG = new List<UISprite>();
		
		for(int i=0; i<toggleButton.Length; ++i){
			markBG.Add(toggleButton[i].GetComponentInChildren<UISprite>());
			UIEventListener.Get(toggleButton[i]).onClick = clickCallBack;
		}
		// setIndex does not call selected, so the starting choice is applied without notifying a
		// listener.
		setIndex(startState);
	}
	
	public void setIndex(int index)
	{
		currentSelect = index;
		startState = index;
		Deactive(index);
		Mark(index);
		UpdateLabel(index);
	}
	
	private void Mark(int index)
	{
		for(int i=0; i<toggleButton.Length; ++i){
			if(i!=index){
				markBG[i].spriteName = deActiveSpriteName;
			}else{
				markBG[i].spriteName = activeSpriteName;
			}
		}
	}
	
	private void UpdateLabel(int index){
		// labelList1 shows only the chosen entry and labelList2 shows all the others: with index 1
		// of three, labelList1 is off-on-off and labelList2 is on-off-on.
		for(int i=0; i<labelList1.Length; ++i){
			if(i!=index){
				labelList1[i].SetActive(false);
			}else{
				labelList1[i].SetActive(true);
			}
		}
		
		for(int i=0; i<labelList2.Length; ++i){
			if(i!=index){
				labelList2[i].SetActive(true);
			}else{
				labelList2[i].SetActive(false);
			}
		}
	}
	
	private void Deactive(int index)
	{
		for(int i=0; i<toggleButton.Length; ++i){
			// deActive is read by button index, so it needs at least toggleButton.Length entries;
			// null slots are skipped.
			if (deActive[i]==null){continue;}
			
			if(i != index){
				deActive[i].SetActive(false);
			}else{
				deActive[i].SetActive(true);
			}
		}	
	}
	
	private void clickCallBack(GameObject gb){
		for(int i=0; i<toggleButton.Length; ++i){
			if(gb == toggleButton[i]){
				// selected fires only when the clicked button differs from the current one, and it
				// runs before the visuals change.
				if(selected != null && currentSelect != i)
					selected(i);
				setIndex(i);
				currentSelect = i;
				if(bar!=null)
					bar.value = 0;
			}
		}
	}
}
