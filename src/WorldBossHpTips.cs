/*
 * Spawns floating world-boss hit numbers under a container set by InitTips. Each CreateTips call
 * loads the tip prefab and places it at a random x between -107 and 107. It then sends its FSM
 * "show" and writes the value and optional buff sprites. GetCacheGb returns null, so each call
 * adds a new child from the prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldBossHpTips : MonoBehaviour
{
    private GameObject parentContainer;
    public Dictionary<int, List<PlayMakerFSM>> tipsCache = new Dictionary<int, List<PlayMakerFSM>>();

    void Start()
    {

    }

    public void InitTips(GameObject parent)
    {
        parentContainer = parent;
    }

    public void CreateTips(int bloodValue, int type = 0, int buffTipsId = 0)
    {
        // Returns silently until InitTips has set a container.
        if (parentContainer == null)
        {
            return;
        }
        PlayMakerFSM tipsFSM = null;
        GameObject tipsGb = GetCacheGb(type);
        if (tipsGb == null)
        {
            string prefabName = GetPrefabTips(type);
            if (prefabName == string.Empty)
            {
                GLogger.LogError("cant find buff prefab" + type);
                return;
            }
            GameObject prefab = ResManager.LoadRes(GetPrefabTips(type)) as GameObject;
            tipsGb = NGUITools.AddChild(parentContainer, prefab);
            tipsFSM = tipsGb.GetComponent<PlayMakerFSM>();
        }
        else
        {
            tipsFSM = tipsGb.GetComponent<PlayMakerFSM>();
        }
        tipsGb.transform.localPosition = new Vector3(Random.Range(-107f, 107f), 0f, 0f);
        tipsFSM.SendEvent("show");
        SetGbValue(tipsGb, type, bloodValue, buffTipsId);
    }

    /// <summary>
    /// Creates the list for a type on first use, then appends to it.
    /// </summary>
    private void AddToCache(int type, PlayMakerFSM pf)
    {
        if (!tipsCache.ContainsKey(type))
        {
            tipsCache.Add(type, new List<PlayMakerFSM>());
        }
        List<PlayMakerFSM> fsmList = null;
        tipsCache.TryGetValue(type, out fsmList);
        fsmList.Add(pf);
    }

    private void SetGbValue(GameObject gb, int type, int bloodValue, int buffTipsId)
    {
        Transform hpTransform = GameUtils.FindTransform(gb.transform, "hpLabel");
        if (hpTransform != null)
        {
            UILabel hpLabel = hpTransform.GetComponent<UILabel>();
            // Type 1 prefixes "+", so 30 shows "+30". Other types show the number as is, so a
            // negative value carries its own minus.
            string prefix = type == 1 ? "+" : string.Empty;
            hpLabel.text = prefix + bloodValue;
        }
        if (type == 3)
        {
            Transform spriteTransform = GameUtils.FindTransform(gb.transform, "Sprite");
            spriteTransform.GetComponent<UISprite>().spriteName = buffTipsId.ToString();
            Transform preSpriteTransform = GameUtils.FindTransform(gb.transform, "PreSprite");
            // Ids from -10 to 10 also get a sign sprite, "-" below zero and "+" otherwise, 0
            // included; other ids hide the sign.
            if (buffTipsId >= -10 && buffTipsId <= 10)
            {
                string sign = buffTipsId < 0 ? "-" : "+";
                preSpriteTransform.GetComponent<UISprite>().spriteName = sign;
            }
            else
            {
                preSpriteTransform.gameObject.SetActive(false);
            }
        }
    }

    private GameObject GetCacheGb(int type)
    {
        return null;
    }

    /// <summary>
    /// Returns the same prefab path whatever the type.
    /// </summary>
    private string GetPrefabTips(int type)
    {
        string prefabPath = "Prefab/Battle/Tips/worldBoss_hp_tip";
        return prefabPath;
    }
}
