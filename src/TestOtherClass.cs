/*
 * Instantiates 500 card icon prefabs as children of a parent, given either directly or as the
 * object with a given tag.
 */
using UnityEngine;

public class TestOtherClass {
    public void AddGB(GameObject parent)
    {
        GameObject pre = (GameObject)Resources.Load("Prefab/Card/CardIcon");
        for (int i = 0; i < 500; i++)
        {
            GameObject go = NGUITools.AddChild(parent, pre);
        }

    }

    public void AddGB(string name)
    {
        GameObject parent = GameObject.FindGameObjectWithTag(name);
        AddGB(parent);
    }
}
