/*
 * Draws one dialogue item for the activity screen. setActivityInfo looks up the item's text by its
 * dialog id in the SQLite data, then feeds it to the typewriter and colours it by speaker type. It
 * also picks a centre portrait from the item's mark, or from a random battle-array card when the
 * mark is not positive. The centre portrait and name are dimmed unless the speaker is the centre
 * NPC. The controller asks typeWriteIsFinish and toEnd to decide whether a click completes the
 * text or advances. showOutPutAnimation reveals the reward label and runs its alpha, position and
 * scale tweens.
 */
using UnityEngine;

public class ActivityGiveStoneView : MonoBehaviour {
    /// <summary>
    /// 对话
    /// </summary>
    public TypewriteEffect_EX typewirterEx;

    /// <summary>
    /// 中间的文字
    /// </summary>
    public UILabel descrip;

    public UILabel npcNameCenter;

    public UITexture centerTexture;

    public GameObject npcCenter;

    public GameObject nextBtn;

    /// <summary>
    /// 活动的BK
    /// </summary>
    public UITexture activityBK;

    /// <summary>
    /// 对话背景
    /// </summary>
    public UITexture background;


    /// <summary>
    /// 活动输出文字
    /// </summary>
    public UILabel activityText1;

    //动画效果
    public GameObject animation;

    private Color player_color = new Color(1f, 0f, 0.988f, 1f);
    private Color npcColor = new Color(0.470f, 0.250f, 0.019f,1f);
    private Color vioceOver = new Color(0f, 0.407f, 0.666f, 1f);

    private Color blackColor = new Color(0.5f, 0.5f, 0.5f, 1f);
    private Color sourceColor = new Color(1f, 1f, 1f, 1f);

    void Start() {
        // The reward label, the Next button and the animation start hidden, and the tweens start
        // disabled, so nothing plays until showOutPutAnimation.
        activityText1.gameObject.SetActive(false);
        nextBtn.SetActive(false);
        enableTextAnima(false);
        animation.SetActive(false);
    }

    /// <summary>
    /// 初始化view
    /// </summary>
    public void initView() {
        //隐藏输出时间文本
        activityText1.gameObject.SetActive(false);
        //清空文本
        activityText1.text = string.Empty;
        descrip.text = string.Empty;
    }

    /// <summary>
    /// 对话是否播放完成
    /// </summary>
    /// <returns></returns>
    public bool typeWriteIsFinish() {
        return typewirterEx.IsFinishText();
    }

    /// <summary>
    /// 文本直接播放完成
    /// </summary>
    public void toEnd() {
        typewirterEx.gotoEndText();
    }

    /// <summary>
    /// 设置对话
    /// </summary>
    /// <param name="storyInfo"></param>
    public void setActivityInfo(StoryItem storyInfo) {
        //禁止动画
        enableTextAnima(false);
        // Every new line stops any running reward animation, so the reward effect never overlaps a
        // dialogue line.
        animation.SetActive(false);

        //对话设置颜色，左侧是男的，对话颜色白色,中央npc对话颜色为棕色
        setDescriptionColor(storyInfo.type);
        //描述
        string descript = SQLiteDataManager.GetInstance().GetStoryList(storyInfo.dialog);

        GLogger.Log(descript + "========setActivityInfo==========" + storyInfo.dialog);
        // A null lookup leaves the typewriter's previous text in place, while the portrait and
        // name still change.
        if (descript != null) {
            typewirterEx.SetNextText(descript);
        }
        GLogger.Log("qy orginal mark is " + storyInfo.mark);
        // GetMarkId may overwrite storyInfo.name with a random card's name, so it must run before
        // setNameLabelByType reads the name.
        int markId = GetMarkId(storyInfo, storyInfo.mark);
        GLogger.Log("qy changed mark is " + markId);
        //根据npc的mark来播放特写动画
        setTextureByType(storyInfo.type, markId);
        setNameLabelByType(storyInfo.type, storyInfo.name);

        setActivityColor(storyInfo.type);
    }

    private int GetMarkId(StoryItem storyInfo, int mark) {
        // A positive mark is used as is. Random.Range with ints excludes the upper bound, so with
        // three cards the index is 0, 1 or 2, and the battle array must hold at least one card.
        // Any other case returns the non-positive mark, which leaves the portrait unchanged.
        if (mark > 0) {
            return storyInfo.mark;
        } else {//优先随机选择一个作为活动目标图片,否则使用剧情中的mark
            if (storyInfo.type > StoryItemType.PLAYER) {//非空、玩家、旁白占位符
                //当mark==0的时候并且使用随机的一个卡牌,否则显示不出来
                BattleArrayDataManager manager = BattleArrayDataManager.GetInstance();
                System.Collections.Generic.List<Card> teams = manager.GetBattleArrayCards();
                Card card = teams[Random.Range(0, teams.Count)];
                storyInfo.name = card.name;
                return card.ResourceId;
            }
        }
        return mark;
    }

    /// <summary>
    /// 设置对话颜色
    /// </summary>
    /// <param name="type"></param>
    private void setDescriptionColor(int type) {
        // The player uses player_color and the voice-over uses vioceOver. Every other type,
        // including the centre NPC, uses npcColor.
        if (type == StoryItemType.PLAYER) {
            descrip.color = player_color;
        } else if (type == StoryItemType.VOICE_OVER) {
            descrip.color = vioceOver;
        } else {
            descrip.color = npcColor;
        }
    }

    /// <summary>
    /// 左边为男人图片
    /// 中间为npc character
    /// </summary>
    /// <param name="type">1左侧npc2中间npc</param>
    /// <param name="markId"></param>
    private void setTextureByType(int type, int markId) {
        if( centerTexture == null){
            return;
        }          
        //如果是中间的NPC就显示
        if (centerTexture != null && markId > 0) {
            centerTexture.gameObject.SetActive(true);
            centerTexture.mainTexture = ResManager.LoadRes(TagConst.ResTypeTag.CARD_SHOW, markId) as Texture;
            centerTexture.mainTexture = BundleManager.GetInstance().LoadAsset(1, markId) as Texture;
        }
    }

    /// <summary>
    /// 设置对话符合的
    /// </summary>
    /// <param name="type"></param>
    private void setActivityColor(int type) {
        UILabel label = npcNameCenter;
        UITexture text = centerTexture;
        // Only centre-NPC lines show the portrait and name at full colour. Every other speaker
        // tints both to 0.5 grey, so the last portrait stays visible but shaded.
        if (type == StoryItemType.NPC_CTNTER) {
            setColor(label, text, sourceColor);
        } else {
            setColor(label, text, blackColor);
        }
    }

    private void setColor(UILabel label, UITexture text, Color color) {
        // Either widget may be unassigned in the scene, and the tint is applied only to the ones
        // present.
        if (label != null) {
            label.color = color;
        }
        if (text != null) {
            text.color = color;
        }
    }

    /// <summary>
    /// 设置名字文本
    /// </summary>
    /// <param name="type">1左侧npc2中间npc</param>
    /// <param name="name">名称</param>
    private void setNameLabelByType(int type, string name) {
        if (npcNameCenter != null) {
            // This shows storyInfo.name after GetMarkId may have replaced it, so random-card lines
            // show that card's name.
            npcNameCenter.text = name;
        }
    }

    /// <summary>
    /// 重置所有活动的数据
    /// </summary>
    public void ResetActivityAll() {
        GLogger.Log("=============ResetActivityAll============");
        // This only re-enables the Next button. The text and portrait stay until the next
        // setActivityInfo call.
        nextBtn.SetActive(true);
    }

    /// <summary>
    /// 显示活动输出信息
    /// </summary>
    /// <param name="output"></param>
    public void showOutPutAnimation(string output) {
        activityText1.gameObject.SetActive(true);
        activityText1.text = output;
        playTextAnimation();
    }

    /// <summary>
    /// 播放text动画
    /// </summary>
    private void playTextAnimation() {
        enableTextAnima(true);
        // All three tween components must be on activityText1. They are re-enabled just before,
        // because setActivityInfo and Start leave them disabled.
        activityText1.GetComponent<TweenAlpha>().Play();
        activityText1.GetComponent<TweenPosition>().Play();
        activityText1.GetComponent<TweenScale>().Play();

        animation.SetActive(true);
    }

    /// <summary>
    /// 是否可用动画效果
    /// </summary>
    /// <param name="value"></param>
    private void enableTextAnima(bool value) {
        // A disabled tween does not advance, so this is what freezes the reward label between
        // activities.
        activityText1.GetComponent<TweenAlpha>().enabled = value;
        activityText1.GetComponent<TweenPosition>().enabled = value;
        activityText1.GetComponent<TweenScale>().enabled = value;
    }
}
