using UnityEngine;

/// <summary>
/// Debug logging only; Update logs once in every frame.
/// </summary>
public class TestScript : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GLogger.Log("1510");
        GLogger.Log("1514");
    }

    // Update is called once per frame
    void Update()
    {
        GLogger.Log("1515");
    }
}
