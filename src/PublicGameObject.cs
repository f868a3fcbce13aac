using UnityEngine;

/// <summary>
/// The persistent root (it carries LoadingScene and EventDispatcherObj; BundleManager and TimeManager
/// are added to it at run time). It lives across level loads.
/// </summary>
public class PublicGameObject : MonoBehaviour {
	public static GameObject publicGameObj;

	void Awake() {
		publicGameObj = gameObject;
		DontDestroyOnLoad(gameObject);
	}
}
