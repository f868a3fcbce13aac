/*
 * Plays one scripted story activity as dialogue. setStoryList stores the story items and shows the
 * first one through the sibling ActivityGiveStoneView. Each Next click either finishes the
 * typewriter text or pulls the next item from currentList, and shows the reward text once the list
 * is empty. The good and bad buttons switch currentList to the branch lists given earlier through
 * AddChoice1Item and AddChoice2Item, and record replyType. BackActivityList brings back the
 * UIBattleArray panel and passes replyType to the callback given to setStoryList.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityGiveStoneController : MonoBehaviour {
    public delegate void ActivityEndCallBack(int type = 0);

    private const int Effect_MAX = 8;

    private int curType;
    /// <summary>
    /// 好按钮
    /// </summary>
    public GameObject goodButton;
    /// <summary>
    /// 坏按钮
    /// </summary>
    public GameObject badButton;

    //活动的剧情数据
    private ActivityGiveStoneView stoneView;
    //当前需要显示的对话
    private List<StoryItem> currentList;

    //剧情大于两条时 会有分支,下列为初始获取的剧情包
    private List<StoryItem> storyInfoList;
    //显示第一个分支使用的第一组对话
    private List<StoryItem> storyList1;
    //显示第一个分支使用的第二组对话
    private List<StoryItem> storyList2;

    private Color blackColor = new Color(0.5f, 0.5f, 0.5f, 1f);
    private Color sourceColor = new Color(1f, 1f, 1f, 1f);

    /// <summary>
    /// 特效预制物体
    /// </summary>
    private GameObject storyEffect;
    /// <summary>
    /// 回复的类型
    /// </summary>
    private int replyType = 0;
    /// <summary>
    /// 任务完毕的回调，回调中带着的是剧情的选项 0-好 、1-坏
    /// </summary>
    private ActivityEndCallBack activityEndCallBack;
    /// <summary>
    /// 活动数据
    /// </summary>
    public ActivityData activityData;

    /// <summary>
    /// The view is taken from the same GameObject, so ActivityGiveStoneView must sit beside this
    /// component. The Next button and both branch buttons are wired here, so no click does anything
    /// before Awake runs.
    /// </summary>
    void Awake() {
        stoneView = GetComponent<ActivityGiveStoneView>();
        cameraPos = new Vector3(0f, 0f, 0f);
        stoneView.nextBtn.GetComponent<UIEventListener>().onClick = OnNext;
        UIEventListener.Get(goodButton).onClick = ClickGoodBtn;
        UIEventListener.Get(badButton).onClick = ClickBadBtn;
    }

    private Vector3 cameraPos {
        get;
        set;
    }

    /// <summary>
    /// Returns true only while storyInfoList is still null, that is, before any non-empty list has
    /// been passed to setStoryList.
    /// </summary>
    public bool isHasStoryInfo() {
        return storyInfoList == null;
    }

    /// <summary>
    /// 设置对话
    /// </summary>
    /// <param name="storyItemList"></param>
    public void setStoryList(List<StoryItem> storyItemList, ActivityEndCallBack storyEndCallback) {
        // With a null or empty list, the callback fires at once with replyType 0. The one-argument
        // overload then only shows both buttons and clears the view, and shows no dialogue.
        replyType = 0;
        activityEndCallBack = storyEndCallback;
        //事件结束 剧情对话结束之后请求后台
        if (storyItemList == null || storyItemList.Count <= 0) {
            if (activityEndCallBack != null) {
                activityEndCallBack(replyType);
            }
        }

        setStoryList(storyItemList);
    }

    /// <summary>
    /// 设置全部剧情内容
    /// </summary>
    /// <param name="storyItemList"></param>
    public void setStoryList(List<StoryItem> storyItemList) {
        goodButton.gameObject.SetActive(true);
        badButton.gameObject.SetActive(true);
        stoneView.initView();
        if (storyItemList != null && storyItemList.Count > 0) {
            // Both fields refer to the caller's List object, so each item shown by
            // continueShowActivityInfo is removed from that same list.
            storyInfoList = storyItemList;
            currentList = storyInfoList;
            continueShowActivityInfo();
        }
    }

    public void SetCameraPos(Vector3 pos) {
        cameraPos = pos;
        if (storyEffect != null) {
            storyEffect.transform.position = cameraPos;
        }
    }

    public void AddChoice1Item(List<StoryItem> item) {
        storyList1 = item;
    }

    public void AddChoice2Item(List<StoryItem> item) {
        storyList2 = item;
    }

    /// <summary>
    /// 回到记忆列表
    /// </summary>
    public void BackActivityList() {
        // A sibling named UIBattleArray must exist under the same parent. The callback receives 0
        // after the good branch or when no choice was made, and 1 after the bad branch.
        Transform _buttonView = this.transform.parent.FindChild("UIBattleArray");
        _buttonView.gameObject.SetActive(true);
        gameObject.SetActive(false);
        stoneView.nextBtn.SetActive(false);

        if (activityEndCallBack != null) {
            //回传结果
            activityEndCallBack(replyType);
        }
    }

    /// <summary>
    /// 继续显示活动信息
    /// </summary>
    public void continueShowActivityInfo() {
        //判断是否显示完成
        if (!stoneView.typeWriteIsFinish()) {
            // A click while the text is still typing only completes it, and a second click moves
            // on. This is why the button handlers call OnNext right after choosing a branch.
            stoneView.toEnd();
            return;
        }
        //判断当前剧情是否播放完成
        if (currentList == null || currentList.Count <= 0) {
            // Once the current list is used up, every further Next click comes here and shows the
            // reward text again.
            ShowText();
            return;
        }
        // The front item is removed before it is displayed, so items play in list order and each
        // one once.
        StoryItem storyInfo = currentList[0];
        currentList.RemoveAt(0);
        stoneView.setActivityInfo(storyInfo);
    }

    /// <summary>
    /// 点击下一步按钮，继续显示剧情
    /// </summary>
    /// <param name="gb"></param>
    public void OnNext(GameObject gb) {
        continueShowActivityInfo();
    }

    /// <summary>
    /// 控制输出的经验文本
    /// </summary>
    private void ShowText() {
        if (stoneView.typeWriteIsFinish()) {
            //根据输出的内容显示
            string output = string.Empty;
            // Each reward line is added only for a positive value. When both values are zero, an
            // empty string is passed to the animation.
            if (activityData.output.deityPower > 0) {
                output += string.Format("神识  +{0}", activityData.output.deityPower) + "\n";
            }
            if (activityData.output.soulPower > 0) {
                output += string.Format("神识  +{0}", activityData.output.soulPower);
            }
            //显示成功
            stoneView.showOutPutAnimation(output);
        }
    }

    /// <summary>
    /// 点击分支1，选择单选项1
    /// </summary>
    /// <param name="gb"></param>
    public void ClickBadBtn(GameObject gb) {
        // Bad branch: storyList2 must have been set by AddChoice2Item. The buttons hide and Next
        // reappears, then the branch's first line plays at once.
        replyType = 1;
        currentList = storyList2;
        goodButton.gameObject.SetActive(false);
        badButton.gameObject.SetActive(false);
        stoneView.ResetActivityAll();
        OnNext(null);
    }

    /// <summary>
    ///  点击分支1，选择单选项2
    /// </summary>
    /// <param name="gb"></param>
    public void ClickGoodBtn(GameObject gb) {
        // Good branch: like ClickBadBtn, but it uses storyList1 from AddChoice1Item and resets
        // replyType to 0.
        replyType = 0;
        currentList = storyList1;
        goodButton.gameObject.SetActive(false);
        badButton.gameObject.SetActive(false);
        stoneView.ResetActivityAll();
        OnNext(null);
    }
}
