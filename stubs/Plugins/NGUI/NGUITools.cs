// Stand-in for NGUI (Unity plug-in): NGUITools helpers and RealTime.
using UnityEngine;

public static class NGUITools
{
	// An instance of prefab made a child of parent.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		AddToChild(parent, go);
		return go;
	}

	// Project addition: makes an existing object a child of parent as AddChild does (local transform reset, layer copied).
	public static void AddToChild(GameObject parent, GameObject child)
	{
		if (child == null || parent == null) return;
		Transform t = child.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		child.layer = parent.layer;
	}

	// Detaches a GameObject before destroying it.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static GameObject GetRoot(GameObject go)
	{
		Transform t = go.transform;
		while (t.parent != null) t = t.parent;
		return t.gameObject;
	}

	// max is included.
	public static int RandomRange(int min, int max)
	{
		if (min == max) return min;
		return Random.Range(min, max + 1);
	}

	// Fits the object's box collider to its widget.
	public static void UpdateWidgetCollider(GameObject go)
	{
		if (go != null) UpdateWidgetCollider(go.GetComponent<BoxCollider>());
	}

	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive = false)
	{
		if (box == null) return;
		UIWidget w = box.GetComponent<UIWidget>();
		if (w == null) return;
		box.size = new Vector3(w.width, w.height, 0f);
	}
}

// Time that ignores the time scale.
public class RealTime : MonoBehaviour
{
	public static float time
	{
		get { return Time.realtimeSinceStartup; }
	}

	public static float deltaTime
	{
		get { return Time.unscaledDeltaTime; }
	}
}
