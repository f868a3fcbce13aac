/*
 * Runs a step-by-step guide. showGuide looks up a step's GuideData, checks guides are on, the
 * player's level and that the step's viewId equals curViewId, plays any story items, then shows
 * one shared Guide prefab. The shown step and its finish callback stay in tempGuideData and
 * tempCallback until nextGuide or setNextGuideAndHidden moves MyApp's currGuideId to nextGuideId
 * and clears them. Steps with saveGuideId 1 report the next id through GuideDataReq, and
 * setGuideCallBack removes any card the reply names. Screens set curViewId before asking for a
 * guide.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideController
{
	/// <summary>
	/// Created eagerly; GetInstance only builds a new one if this is null.
	/// </summary>
	private static GuideController instance = new GuideController();

	/// <summary>
	/// Created once by showGuideView under PublicGameObject.publicGameObj and reused; hiddeGuide
	/// deactivates it instead of destroying it.
	/// </summary>
	private GameObject guideGb;

	/// <summary>
	/// Step currently shown; null between steps, which makes nextGuide and setNextGuideAndHidden
	/// return without doing anything.
	/// </summary>
	private GuideData tempGuideData;

	private GuideView.GuideFinishCallBack tempCallback;

	/// <summary>
	/// A step is shown only when its viewId equals this value, so it must be set before showGuide
	/// or delayTriggerGuild.
	/// </summary>
	public int curViewId;

	/// <summary>
	/// Story prefab, created once by showStory and reused.
	/// </summary>
	private GameObject StoryObject;

	/// <summary>
	/// Remembers that HiddenGuideMask hid an active story, so a later call can bring it back.
	/// </summary>
	private bool IsStoryView = false;

	/// <summary>
	/// Next guide id already sent by SaveGuide; ShowNextGuide compares against it so the same id is
	/// not sent twice, then resets it to 0.
	/// </summary>
	private int saveedGuideId=0;

	private string gameObjectName;

	public static bool ShowGuideDup = false; //对战引导是否显示过，这主要是由于存盘会多存盘一次。

	public static GuideController GetInstance()
	{
		if(instance == null)
		{
			instance = new GuideController();
		}
		
		return instance;
	}
	
	/// <summary>
	/// callBack runs at once whenever the step is not shown (guides off, level too low, step
	/// missing, or another view); otherwise it is stored and later handed to GuideView. Example: a
	/// step with viewId 5 while curViewId is 3 and skipHomeGuideId 0 runs callBack and hides the
	/// guide.
	/// </summary>
	public void showGuide(int guideId, GuideView.GuideFinishCallBack callBack = null)
	{
		GLogger.Log ("GuideController showGuide guideId:" + guideId + "curViewId:" + curViewId);

		if (!GlobalConfig.isShowGuide) 
		{
			GLogger.Log("GuideController showGuide guide level is not enough" + guideId);
			if (callBack != null) {
				callBack ();			
			}
			return;
		}
		
		if(!CheckGuideLevel(guideId))
		{
			GLogger.Log("GuideController showGuide guide level is not enough" + guideId);
			//可能存盘点不能完全显示，所以要回调。
			if (callBack != null) {
				callBack();			
			}
			return;
		}
		
		GuideData gd = SQLiteDataManager.GetInstance().GetGuideData(guideId);
		//如果为空，说明已经没有这个引导了，或者这个引导要隐藏, 或者是需要剧情显示的
		if(gd == null || !checkIsCurrView(gd.viewId, guideId))
		{
			// A step for another view can redirect to skipHomeGuideId; the recursive call repeats
			// every check for that id, and the equality test stops a step from redirecting to
			// itself forever.
			if(gd != null && gd.skipHomeGuideId > 0)
			{
				//这个是章节结束跳出回主页的引导
				GLogger.Log("GuideController showGuide the guide skip to home guide");
				//如果这个章节引导跳到最后一步，就不要跳转了，不然会死循环。。
				if(gd.skipHomeGuideId != gd.guideId)
				{
					// Only targets above 10000 also become MyApp's currGuideId; smaller targets
					// are shown without changing stored progress.
					if(gd.skipHomeGuideId > 10000)
					{
						setNextGuild( gd.skipHomeGuideId);
					}
					showGuide(gd.skipHomeGuideId,callBack);
					return;
				}
				else
				{
					GLogger.Log("GuideController showGuide gd.skipHomeGuideId == gd.guideId");
				}
			}

			if(callBack != null)
			{
				callBack();
			}
			hiddeGuide();
			return;
		}


		// Stored before any story plays, because showGuideView reads both after the story ends.
		tempCallback = callBack;
		tempGuideData = gd;
		List<StoryItem> showStoryList = gd.getStoryItems();
		GLogger.Log("GuideController showGuide getStoryItems listCount:" + showStoryList.Count );
		if(showStoryList.Count <= 0)
		{
			showGuideView();
		}
		else
		{
			showStory(showStoryList, showGuideView);
		}
	}

	/// <summary>
	/// guideId plays no part; only the view id decides.
	/// </summary>
	private bool checkIsCurrView(int viewId, int guideId)
	{
		return curViewId == viewId;
	}

	/// <summary>
	/// Shows the current step only if it belongs to viewId; showGuide still compares against
	/// curViewId, so that must match too.
	/// </summary>
	public void delayTriggerGuild(int viewId)
	{
		GuideData gd = SQLiteDataManager.GetInstance().GetGuideData(MyApp.GetInstance().currGuideId);
		if(gd != null && gd.viewId == viewId)
		{
			showGuide(MyApp.GetInstance().currGuideId);
		}
	}

	/// <summary>
	/// An empty list calls storyEndCallback straight away; otherwise the story view receives the
	/// list together with the callback.
	/// </summary>
	private void showStory(List<StoryItem> list, StoryControllerDelegate.StoryEndDel storyEndCallback)
	{
		if(list.Count <= 0)
		{
			storyEndCallback();
			return;
		}
		if(StoryObject == null)
		{
			StoryObject = NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes("Prefab/Story/Story") as GameObject);
		}
		StoryObject.SetActive(true);
		StoryObject.GetComponent<IBaseView>().SetViewInfo(list, storyEndCallback);
	}
	
	/// <summary>
	/// A missing step counts as not reachable; otherwise needlevel must be at most the player's
	/// level, e.g. needlevel 5 passes at level 5.
	/// </summary>
	public bool CheckGuideLevel(int guideId)
	{
		GuideData gd = SQLiteDataManager.GetInstance().GetGuideData(guideId);
		if(gd != null && gd.needlevel<=PlayerDataManager.GetInstance().GetPlayerInfo().level)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 觉得还是不要一键隐藏所有的引导了。外层不要管引导就好了，只是隐藏对应的loadingmask和win
	/// </summary>
	public void HiddenGuideMask(bool value)
	{
		// An active story is set to value and flagged; an inactive one that an earlier call hid is
		// set to value and unflagged, so hiding with false and then calling with true restores it.
		if (StoryObject != null) 
		{
			if(StoryObject.activeSelf)
			{
				IsStoryView=true;
				StoryObject.SetActive(value);
			}
			else if(IsStoryView) 
			{
				IsStoryView=false;
				StoryObject.SetActive(value);
			}
		}
		
		if (guideGb != null && guideGb.activeSelf) 
		{
			guideGb.GetComponent<GuideView>().HiddenAndShow(value);
		}
	}
	
	//因为要调到DigRock 和 搜索处理的，点击背景下一步
	public void nextGuide(string gameObjectName = null)
	{
		// The object name is kept for ShowNextGuide, which advances a non-save step only when it
		// matches guideObjectName.
		GLogger.Log ("GuideController nextGuide gameObjectName:" + gameObjectName);
		if(tempGuideData == null)
		{
			GLogger.Log("GuideController nextGuide the guide data is null");
			return;
		}

		if(!CheckGuideLevel(tempGuideData.guideId))
		{
			return;
		}
		
		this.gameObjectName = gameObjectName;
		ShowNextGuide ();
	}

	/// <summary>
	/// After an end story, shows whichever step currGuideId now points to.
	/// </summary>
	private void StoryEndCallBack()
	{
		showGuide(MyApp.GetInstance().currGuideId);
	}

	/// <summary>
	/// Save steps advance from currGuideId's record; other steps advance only on a matching click.
	/// Either way the finished step's end story plays and StoryEndCallBack then shows the next
	/// step.
	/// </summary>
	private void ShowNextGuide()
	{
		GLogger.Log( "GuideController ShowNextGuide tempguideId:" + tempGuideData.guideId + " tempsaveId:" + tempGuideData.saveGuideId);
		//机器人教学的message收到之后，showNextGuide了，
		if (tempGuideData.guideId == 99) 
		{
			// Nothing in this class sets ShowGuideDup back to false.
			GuideController.ShowGuideDup = true;
		}
		// End-story items are gathered before tempGuideData is cleared below.
		List<int> endStoryList = tempGuideData.endStoryIds;
		List<StoryItem> showStoryList = tempGuideData.getStoryItems (endStoryList);
		
		if(tempGuideData.saveGuideId == 1)
		{
			hiddeGuide();
			GLogger.Log( "GuideController ShowNextGuide save guide currGuideId:" + MyApp.GetInstance().currGuideId);
			GuideData cgd = SQLiteDataManager.GetInstance().GetGuideData(MyApp.GetInstance().currGuideId);
			if(cgd != null)
			{
				// Example: SaveGuide already sent 12, so saveedGuideId is 12; when nextGuideId is
				// 12 no request is made and saveedGuideId returns to 0.
				if(cgd.nextGuideId != saveedGuideId)
				{
					GuideDataReq.GetInstance().setGuideId(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, cgd.nextGuideId, setGuideCallBack);
				}
				else
				{
					saveedGuideId = 0;
				}
				setNextGuild( cgd.nextGuideId);
				// The finish callback runs only when the saved step belongs to the current view.
				if(cgd.viewId == curViewId && tempCallback != null)
				{
					tempCallback();
				}

				tempCallback = null;
				tempGuideData = null;
				showStory(showStoryList, StoryEndCallBack);
			}
		}
		else
		{
			// Clicks on other objects leave the step and its stored data in place.
			if(gameObjectName != tempGuideData.guideObjectName)
			{
				GLogger.Log("GuideController ShowNextGuide click gameobject is error" + gameObjectName);
				return;
			}
			GuideData cgd = SQLiteDataManager.GetInstance().GetGuideData( tempGuideData.nextGuideId);
			setNextGuild( tempGuideData.nextGuideId);
			GLogger.Log( "GuideController ShowNextGuide not save guide curViewId:" + curViewId);
			tempCallback = null;
			tempGuideData = null;
			hiddeGuide();
			// When the next step is on another view, no story plays and the step only sits in
			// currGuideId.
			if(cgd != null && cgd.viewId == curViewId)
			{
				GLogger.Log("GuideController showStory guideId:" + MyApp.GetInstance().currGuideId + " guideView:" + cgd.viewId);
				showStory(showStoryList, StoryEndCallBack);
			}
		}
	}

	/// <summary>
	/// 在抽卡之后点击下一步之前存盘
	/// </summary>
	public void SaveGuide()
	{
		// Sends the next id early only for save steps while curViewId is 45, 2, 58 or 19, and
		// records it in saveedGuideId.
		GuideData cgd = SQLiteDataManager.GetInstance().GetGuideData(MyApp.GetInstance().currGuideId);
		GLogger.Log(MyApp.GetInstance().currGuideId + " * * * ** *  ** * * ready fight save " + curViewId );
		if(cgd == null)
		{
			return;
		}
		if (cgd.saveGuideId == 1) 
		{
			if(curViewId == 45 || curViewId == 2 || curViewId == 58 || curViewId == 19)
			{
				saveedGuideId = cgd.nextGuideId;
				GuideDataReq.GetInstance().setGuideId(PlayerDataManager.GetInstance().GetPlayerInfo().playerId, cgd.nextGuideId,setGuideCallBack);
			}
		}
	}

	private void showGuideView()
	{
		// guideType 5 opens the name-input popup and type 4 switches to the battle demo; both hide
		// the guide instead of using GuideView.
		if (tempGuideData != null && tempGuideData.guideType == 5) {
			hiddeGuide();
			GameObject InputPlayerName = (GameObject)GameObject.Instantiate (ResManager.LoadRes ("Prefab/Login/InputPlayerName"));
			GameUtils.PopupComponent (InputPlayerName);
			return;
		}
		if (tempGuideData.guideType == 4) {
			hiddeGuide();
			SceneSwitch.GetInstance().toBattleDemo();
			return;
		}
		if(guideGb == null)
		{
			guideGb = NGUITools.AddChild(PublicGameObject.publicGameObj, ResManager.LoadRes("Prefab/Guide/Guide") as GameObject);
		}
		guideGb.SetActive(true);
		GuideView gv = guideGb.GetComponent<GuideView>();
		gv.HiddenAndShow(true);
		// GuideView receives the stored finish callback together with the step data.
		gv.finishCallback = tempCallback;
		gv.showGuild(tempGuideData,0);
	}

	private void hiddeGuide()
	{
		// Also calls destoryAnim and DisableDrag(true) on GuideView.
		if(guideGb != null)
		{
			guideGb.SetActive(false);
			guideGb.GetComponent<GuideView>().destoryAnim();
			guideGb.GetComponent<GuideView>().DisableDrag(true);
		}
	}

	public void setNextGuideAndHidden()
	{
		// Ends the shown step without a click: advances from currGuideId's record, hides the
		// guide, reports save steps to the server and clears the stored step.
		if (tempGuideData == null) 
		{
			GLogger.Log ("setNextGuideAndHidden : the guide data is null");
			return;
		}
		GuideData cgd = SQLiteDataManager.GetInstance().GetGuideData(MyApp.GetInstance().currGuideId);
		if (cgd != null) {
			setNextGuild (cgd.nextGuideId);
			hiddeGuide ();
			if (cgd.saveGuideId == 1) {
				GuideDataReq.GetInstance().setGuideId(
					PlayerDataManager.GetInstance().GetPlayerInfo().playerId
					, cgd.nextGuideId, setGuideCallBack);
			}
			tempCallback = null;
			tempGuideData = null;
		}
	}
	public void ClearAll()
	{
		// Views already on screen stay as they are.
		tempGuideData = null;
		tempCallback = null;
		curViewId = 0;
	}

	private void setGuideCallBack(EventBase eb)
	{
		// Only a CommonResult<DeleteCard> with status 1 and a positive cardId has an effect: that
		// card leaves the battle array and the card package.
		object value = eb.eventValue;
		if(value != null && value is CommonResult<DeleteCard>)
		{
			CommonResult<DeleteCard> commonResult = value as CommonResult<DeleteCard>;
			if (commonResult == null || commonResult.data == null)
			{
				return;
			}
			
			int status = commonResult.data.status;
			if (status != 1)
			{
				return;
			}

			int cardId = commonResult.data.cardId;
			if (cardId <= 0)
			{
				return;
			}
			BattleArrayDataManager.GetInstance().DeleteCardInBattleArray(cardId);
			CardDataManager.GetInstance().RemoveCardFromPackageById(cardId);
		}
	}

	private void setNextGuild(int guideId)
	{
		GLogger.Log("GuideController setNextGuild:" + guideId);
		// Guide progress is kept in MyApp's currGuideId, not in this class.
		MyApp.GetInstance().currGuideId = guideId;
	}
	
	//跳过指定的引导，一直到指定的引导
	public void SkipGuide(int startId, int endId)
	{
		// Jumps as if endId's target were clicked: the stored step and curViewId come from endId,
		// so nextGuide's name check passes and the step after endId becomes current. startId plays
		// no part.
		tempGuideData = SQLiteDataManager.GetInstance().GetGuideData(endId);
		curViewId = tempGuideData.viewId;
		MyApp.GetInstance().currGuideId = endId;
		nextGuide(tempGuideData.guideObjectName);
	}
}
