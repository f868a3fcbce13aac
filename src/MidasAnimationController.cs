/*
 * Queues floating labels and reveals them one at a time. The PopUp methods add a label as a child
 * and append it to objList. ShowAnimation then activates the head of the queue, plays its
 * position, child alpha and scale tweens, and removes it from the list. Shown labels are not
 * destroyed by this class.
 */
using UnityEngine;
using System.Collections.Generic;

public class MidasAnimationController : MonoBehaviour {
    List<GameObject> objList = new List<GameObject>();

    void Start () {
        // The first call comes after 0.1 s and then one per second, so a burst of popups spreads
        // out at one per second.
        InvokeRepeating("ShowAnimation", 0.1f, 1.0f);
    }

    void ShowAnimation()
    {
        if (objList.Count > 0)
        {
            objList[0].SetActive(true);
            TweenPosition tweenPosition = objList[0].GetComponent<TweenPosition>();

            if (tweenPosition != null)
                tweenPosition.Play();

            TweenAlpha[] tweenAlpha = objList[0].GetComponentsInChildren<TweenAlpha>();
            if (tweenAlpha.Length > 0)
            {
                for(int i = 0;i<tweenAlpha.Length;i++)
                {
                    TweenAlpha temp = tweenAlpha[i];
                    if (temp != null)
                        temp.Play();
                }
            }

            TweenScale tweenScale = objList[0].GetComponent<TweenScale>();
            if (tweenScale != null)
                tweenScale.Play();

            objList.RemoveAt(0);
        }
    }

    public void PopUpSilver(int number)
    {
        // Only the difference from the current soulPower is shown: number 150 with soulPower 100
        // queues " +50", and an equal value queues nothing.
        int soliverValue = number - PlayerDataManager.GetInstance().GetPlayerInfo().soulPower;

        if (soliverValue == 0)
            return;

        GameObject go = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/MidasTouch/MidasSilver") as GameObject);
        go.SetActive(false);
        go.transform.localScale = new Vector3(2, 2, 1);
        go.GetComponent<UILabel>().text = string.Format(" +{0}", soliverValue);
        objList.Add(go);
    }

    public void PopUpStrike(int number)
    {
        GameObject go = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/MidasTouch/MidasStrike") as GameObject);
        go.SetActive(false);
        go.transform.localScale = new Vector3(2, 2, 1);
        go.GetComponent<UILabel>().text = string.Format("暴击{0}倍", number.ToString());
        objList.Add(go);
    }

    public void PopUpInfo(string info)
    {
        GameObject go = NGUITools.AddChild(gameObject, ResManager.LoadRes("Prefab/Faction/FlutterInfo") as GameObject);
        // This label is not deactivated first, so it is visible before its turn in the queue.
        go.transform.localScale = new Vector3(2, 2, 1);
        go.GetComponent<UILabel>().text = info;
        objList.Add(go);
    }
}
