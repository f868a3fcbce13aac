/*
 * At start, downloads an asset bundle from a fixed local file URL, loads an assembly from the
 * bundle's "test" text asset, and attaches its "Script" and "Script2" types to a new object.
 */
using System;
using System.Reflection;
using System.Collections;
using UnityEngine;

public class CodeUpdate : MonoBehaviour {
    static readonly string DLL_URL = "file:///c:/test.assetbundle";

    void Start() {
        StartCoroutine(loadDllScript());
    }

    IEnumerator loadDllScript() {
        WWW www = new WWW(DLL_URL);
        // Suspends the coroutine until the download completes.
        yield return www;

        AssetBundle bundle = www.assetBundle;

        TextAsset asset = bundle.Load("test", typeof(TextAsset)) as TextAsset;

        Assembly assembly = Assembly.Load(asset.bytes);

        Type script1 = assembly.GetType("Script");
        GameObject obj = new GameObject();
        obj.AddComponent(script1);

        Type script2 = assembly.GetType("Script2");
        obj.AddComponent(script2);
    }
}
