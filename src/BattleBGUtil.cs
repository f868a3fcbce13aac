/*
 * Builds and scrolls the battle background. InitBGView instantiates the background prefab for
 * bgTag, or for tag 1 when that prefab is missing. It parents the prefab under the object tagged
 * BattleBGTag and scales it to the camera width. It then raises it according to how many battle
 * waves (spriteBatch) the fight has. MoveBG and MoveBG2 scroll it down with iTween and call
 * BGMoveEndCallback on mainObject when the move ends. MoveBG2 also lowers spriteBatch by one each
 * time.
 */
using System.Collections;
using UnityEngine;

public class BattleBGUtil {
    /// <summary>
    /// 战斗bg的前缀
    /// </summary>
    private string BBG_PRE = "BBG_";

    /// <summary>
    /// 战斗bg的prefab
    /// </summary>
    private GameObject bgPrefabObj;
    /// <summary>
    /// 战斗背景的总对象
    /// </summary>
    private GameObject bgObj;

    private int spriteBatch;
    private int bgTag;
    private GameObject mainObject;
    private float bgLength;
    //战斗次数
    private int battleCount;

    public BattleBGUtil(int bgTag, int spriteBatch, GameObject mainObject) {
        this.spriteBatch = spriteBatch;
        this.bgTag = bgTag;
        this.mainObject = mainObject;
        // A spriteBatch of 1 sets battleCount to 0; MoveBG2 then moves by zero. MoveBG
        // skips that case.
        battleCount = spriteBatch - 1;
        bgLength = battleCount * 30f;
    }

    /// <summary>
    /// bg init
    /// </summary> 
    public void InitBGView() {
        InitBGPrefab(bgTag);
        if (bgPrefabObj != null) {
            Camera mainCamera = Camera.main;
            // The orthographic view size sets the scale. An orthographic size of 5 with a 1.5
            // aspect gives a visible width of 15, so a first child 10 units wide is scaled by 1.5.
            float maxHeight = 2f * mainCamera.orthographicSize;
            float maxWidth = maxHeight * mainCamera.aspect;
            bgObj = GameObject.FindGameObjectWithTag("BattleBGTag");
            bgPrefabObj.transform.parent = bgObj.transform;
            //第一个战斗子节点的碰撞区域，子节点的大小必须一样
            Collider c = GetFirstBBGChild().collider;

            if (c == null) {
                GLogger.LogError("the bbg resource is error:");
                return;
            }
            GameObject battleBG = GameObject.FindGameObjectWithTag("BattleBG");
            int nums = 0;
            int bgPrefabObjLeng = bgPrefabObj.transform.childCount;
            for (int i = 0; i < bgPrefabObjLeng; i++) {
                string child_name_ = bgPrefabObj.transform.GetChild(i).name;
                if (child_name_.IndexOf(BBG_PRE) >= 0) {
                    nums++;
                }
            }
            if (spriteBatch > 2) {
                // Both branches subtract 4, so six BBG_ children give nums 2.
                nums -= 4;
            }
            else nums -= 4;
            float factroy = maxWidth / c.bounds.size.x;
            GLogger.Log("bg scale:" + factroy);
            bgPrefabObj.transform.localScale = new Vector3(factroy,
                factroy, 1.0f);
            //多次战斗需要多次截取背景图片的范围，一般背景图的高度一样          
            float maxBGH = mainCamera.orthographicSize * spriteBatch;
            float itemBG_height_ = c.bounds.size.y;
            float top_offset = itemBG_height_ * nums / 2;
            Transform transform = bgObj.transform;
            transform.position = new Vector3(transform.position.x, maxBGH - top_offset + bgLength,
                50f);
        }
    }

    /// <summary>
    /// 获取战斗背景对象的第一个子节点，通过子节点名的 BBG_前缀判断
    /// </summary>
    /// <returns></returns>
    private Transform GetFirstBBGChild() {
        int bgPrefabObjLeng = bgPrefabObj.transform.childCount;
        for (int i = 0; i < bgPrefabObjLeng; i++) {
            Transform child = bgPrefabObj.transform.GetChild(i);
            string child_name_ = child.name;
            // The BBG_ prefix may appear anywhere in the name, not only at the start, and the
            // first match in child order is used.
            if (child_name_.IndexOf(BBG_PRE) >= 0) {
                return child;
            }
        }
        return null;
    }



    /// <summary>
    /// bg prefab中设置 sprite 的tag和img
    /// </summary>
    /// <param name="bgTag"></param>
    private void InitBGPrefab(int bgTag) {
        UnityEngine.Object bgPrefab = ResManager.LoadRes(TagConst.ResTypeTag.BATTLE_BG, bgTag);
        if (bgPrefab == null) {
            GLogger.LogError("ERRor:the battle bg prefat is null, the bg tag is :" + bgTag);
            // A missing prefab for the tag is logged, and the tag 1 background is used instead.
            bgPrefab = ResManager.LoadRes(TagConst.ResTypeTag.BATTLE_BG, 1);
        }
        bgPrefabObj = (GameObject)Transform.Instantiate(bgPrefab);
    }

    /// <summary>
    /// 移动战斗的bg背景
    /// </summary>
    public void MoveBG() {
        if (spriteBatch > 1) {//多批战斗
            //这个变换移动的y距离是进入战斗最初的移动距离：当前已经战斗的次数产生的移动距离
            float offset_y = UnityEngine.Camera.main.orthographicSize + bgLength / battleCount;
            Hashtable args = new Hashtable();
            args.Add("easeType", iTween.EaseType.linear);
            args.Add("time", 2f);
            args.Add("delay", 0f);
            args.Add("y", -offset_y);
            args.Add("oncompletetarget", mainObject);
            args.Add("oncomplete", "BGMoveEndCallback");
            if (bgObj != null) {
                // Sound effect 53 still plays when there is no background object to move.
                iTween.MoveAdd(bgObj, args);
            }

            AudioManager.GetInstance().PlayWhichEffect(53);
        }

    }

    /// <summary>
    /// 移动战斗的背景图(5组战斗，战斗开始时候需要变换出现位置)
    /// </summary>
    public void MoveBG2() {
        // The expression -40f / battleCount uses float division. For example, with battleCount 3
        // it gives -13.3; with battleCount 0 the offset is zero.
        iTween.MoveAdd(bgObj, iTween.Hash("y", battleCount > 0 ? -40f / battleCount : 0f,
                    "easeType", iTween.EaseType.linear,
                    "time", 1f,
                    "delay", 0.5f,
                    "onstarttarget", mainObject,
                    "onstart", "Log",
                    "oncompletetarget", mainObject,
                    "oncomplete", "BGMoveEndCallback"));
        // Lowering spriteBatch means MoveBG stops scrolling once it reaches 1. battleCount and
        // bgLength stay fixed, so the step size does not change.
        spriteBatch--;
    }
}
