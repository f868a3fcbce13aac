/*
 * Hides the target at Awake; show turns this object off and the target on.
 */
using UnityEngine;

public class SplashLogo : MonoBehaviour {
    public GameObject target;

    public void Awake()
    {
        target.SetActive(false);
    }

    public void show()
    {
        gameObject.SetActive(false);
        target.SetActive(true);
    }
}
