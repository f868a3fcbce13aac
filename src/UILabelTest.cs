using UnityEngine;

public class UILabelTest : MonoBehaviour {

    /// <summary>
    /// Public so the label can be set in the inspector.
    /// </summary>
    public UIPicLabel  piclabel;
	// Use this for initialization
	void Start () {
	}

    // Update is called once per frame
    void Update()
    {

    }
}
