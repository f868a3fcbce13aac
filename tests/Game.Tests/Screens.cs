using UnityEngine;

// Helpers of the Screens* tests: the persistent root as the first scene holds it, and a click.
public static class Screens
{
	// PublicGameObject with EventDispatcherObj, and a LocalResourceManager (ResManager.LoadRes asks it for bundles).
	public static GameObject Root()
	{
		GameObject root = new GameObject("PublicGameObject");
		root.AddComponent<PublicGameObject>();
		root.AddComponent<EventDispatcherObj>();
		new GameObject("LocalResourceManager").AddComponent<LocalResourceManager>();
		return root;
	}

	// What NGUI's UICamera does on a tap: OnClick to the object's scripts (UIEventListener, UIButton, ...).
	public static void Click(GameObject go)
	{
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public static void Click(Component c)
	{
		Click(c.gameObject);
	}
}
