/*
 * Button hook that forwards to the AudioManager singleton's effect playback.
 */
using UnityEngine;

public class AudioEffectTest : MonoBehaviour {

	public void PlayEffect () {
        AudioManager.GetInstance().PlayEffect();
	}
	
	
}
