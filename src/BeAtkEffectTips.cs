using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floating tips over a battle card: blood changes and buff tips, each a child made from a
/// Prefab/Battle/Tips prefab (as WorldBossHpTips does for the world boss).
/// </summary>
public class BeAtkEffectTips : MonoBehaviour
{
    /// <summary>
    /// The type argument of CreateTips.
    /// </summary>
    public class EffectTipType
    {
        public const int HP_RECOVERY = 1;
        // BattleCard sends it with 0 blood for a missed hit.
        public const int CRIT_EFFECT = 2;
        // BattleCard passes 3 for a buff tip; buffTipsId is the buff's action type.
        public const int BUFF = 3;
        public const int HP_REDUCE_CRIT = 7;
    }

    // Seconds a tip stays before it is removed.
    private const float TIPS_TIME = 1f;
    // Height between buff tips shown at the same time.
    private const float TIPS_LINE = 30f;

    private GameObject parentContainer;
    // Buff tips queued by AddTipsQueue and still on show; each is drawn one line above the last.
    private List<int> tipsQueue = new List<int>();

    /// <summary>
    /// Tips are made under parent (the card's parent), at the card's place.
    /// </summary>
    public void InitTips(GameObject parent, int camp)
    {
        parentContainer = parent;
    }

    public void AddTipsQueue(int tipType)
    {
        tipsQueue.Add(tipType);
    }

    public void CreateTips(int bloodValue, int type, int buffTipsId)
    {
        GameObject prefab = ResManager.LoadRes(GetPrefabTips(type)) as GameObject;
        GameObject tipsGb = NGUITools.AddChild(parentContainer, prefab);
        tipsGb.transform.localPosition = transform.localPosition;
        tipsGb.GetComponent<PlayMakerFSM>().SendEvent("show");
        if (type == EffectTipType.BUFF)
        {
            tipsGb.transform.localPosition += new Vector3(0f, System.Math.Max(tipsQueue.IndexOf(buffTipsId), 0) * TIPS_LINE, 0f);
            // Sprite shows the buff, PreSprite its sign (a negative id is a debuff).
            Transform spriteTransform = GameUtils.FindTransform(tipsGb.transform, "Sprite");
            if (spriteTransform != null)
            {
                spriteTransform.GetComponent<UISprite>().spriteName = System.Math.Abs(buffTipsId).ToString();
            }
            Transform preSpriteTransform = GameUtils.FindTransform(tipsGb.transform, "PreSprite");
            if (preSpriteTransform != null)
            {
                preSpriteTransform.GetComponent<UISprite>().spriteName = buffTipsId < 0 ? "-" : "+";
            }
        }
        else
        {
            Transform hpTransform = GameUtils.FindTransform(tipsGb.transform, "hpLabel");
            if (hpTransform != null)
            {
                hpTransform.GetComponent<UILabel>().text = (type == EffectTipType.HP_RECOVERY ? "+" : string.Empty) + bloodValue;
            }
        }
        StartCoroutine(RemoveTips(tipsGb, buffTipsId));
    }

    private IEnumerator RemoveTips(GameObject tipsGb, int buffTipsId)
    {
        yield return new WaitForSeconds(TIPS_TIME);
        // Hp tips pass 0, which no buff tip has.
        tipsQueue.Remove(buffTipsId);
        Destroy(tipsGb);
    }

    private string GetPrefabTips(int type)
    {
        switch (type)
        {
            case EffectTipType.HP_RECOVERY:
                return BaseRes.RES_BATTLE_HP_TIP_BUXUE_PREFAB;
            case EffectTipType.CRIT_EFFECT:
                return BaseRes.RES_BATTLE_HP_TIP_MISS_PREFAB;
            case EffectTipType.HP_REDUCE_CRIT:
                return BaseRes.RES_BATTLE_HP_TIP_7_PREFAB;
            default:
                return BaseRes.RES_BATTLE_HP_TIP_PREFAB;
        }
    }
}
