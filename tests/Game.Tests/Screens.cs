using UnityEngine;

// Helpers of the Screens* tests: a click, prefabs and assets.
public static class Screens
{
	// What NGUI's UICamera does on a tap: OnClick to the object's scripts (UIEventListener, UIButton, ...).
	public static void Click(GameObject go)
	{
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public static void Click(Component c)
	{
		Click(c.gameObject);
	}

	// As a screen opens a prefab: instantiated, then shown as a popup (mask: whether a click on its mask closes it).
	public static T Open<T>(string path, bool mask = true) where T : Component
	{
		GameObject obj = (GameObject)Object.Instantiate(ResManager.LoadRes(path));
		GameUtils.PopupComponent(obj, null, mask, 1000);
		return obj.GetComponent<T>();
	}

	// The placeholder prefab at path (as ResManager.LoadRes gives it) made to carry T, as the real prefab does.
	public static T Prefab<T>(string path) where T : Component
	{
		return ((GameObject)Resources.Load(path)).GetComponent<T>();
	}

	// After this, the prefab at path carries only the components it was given (its children still grow).
	public static void Seal(string path)
	{
		((GameObject)Resources.Load(path)).isPlaceholder = false;
	}

	// The full-screen card art (bundle config symbol 1, "CD_B_" + mark) as the login's resource load sets it.
	public static void CardBundle(string assetDir)
	{
		BundleManager.GetInstance().SetConfigData("[{\"symbol\":1,\"type\":1,\"bundleName\":\"FullCards\",\"assetPrefix\":\"CD_B_\"}]");
		string file = System.IO.Path.Combine(assetDir, "FullCards.unity3d");
		System.IO.File.WriteAllBytes(file, new byte[] { 1 });
		WWW www = new WWW("file://" + file);
		Engine.RunUntil(() => www.isDone, 10);
		BundleManager.GetInstance().SetBoundle("FullCards.unity3d", www);
	}

	// An asset (an image, a sound) at path, for code that loads it untyped (Resources.Load(path)) and casts it
	// as Unity allows: the stand-in cannot tell an untyped asset's kind and would give a GameObject.
	public static T Asset<T>(string path) where T : Object
	{
		T asset = (T)System.Activator.CreateInstance(typeof(T), true);
		asset.name = System.IO.Path.GetFileName(path);
		Engine.PutAsset(path, asset);
		return asset;
	}
}
