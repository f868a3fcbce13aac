/*
 * Toggles a highlight sprite, hidden on Awake until SetLight turns it on.
 */
using UnityEngine;

public class LightView : MonoBehaviour {

    public UISprite lightSprite;

	void Awake () {
        lightSprite.gameObject.SetActive(false);

	}


    public void SetLight(bool value)
    {
        lightSprite.gameObject.SetActive(value);
    }
	
	
}
