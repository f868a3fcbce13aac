/*
 * Five seconds after start, asks a helper to add 500 card icons under the object tagged BattleBG,
 * then destroys this object five seconds later. AddGB and DestroyGB instead fill and empty the
 * list under gb.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestDestroyChild : MonoBehaviour
{
    public GameObject gb;
    private TestOtherClass other;
    private List<GameObject> list = new List<GameObject>();

    void Start()
    {
        other = new TestOtherClass();
        Invoke("AddOtherGB", 5f);
    }

    private void AddOtherGB()
    {
        other.AddGB("BattleBG");
        Invoke("DestroySelf", 5f);
    }

    private void AddGB()
    {
        GameObject pre = (GameObject)Resources.Load("Prefab/Card/CardIcon");
        for (int i = 0; i < 500; i++)
        {
            GameObject go = NGUITools.AddChild(gb, pre);
            list.Add(go);
        }

        Invoke("DestroyGB", 5f);
    }

    private void DestroySelf()
    {
        Debug.LogError("DestroySelf");
        Destroy(gameObject);
    }

    private void DestroyGB()
    {
        for (int i = 0; i < list.Count; i++)
        {
            Destroy(list[i]);
        }
        // Clearing drops the list's references to objects already queued for destruction.
        list.Clear();

        Debug.LogError("DestroyGB");
        Destroy(gb);
        Resources.UnloadUnusedAssets();
    }

    void Update()
    {
        // Forces a full garbage collection on every frame.
        System.GC.Collect();
    }
}
