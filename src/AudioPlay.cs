/*
 * Lets a scene object play an effect by resource name through the shared AudioManager.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour
{
    public void PlayEffect(string name)
    {
        AudioManager.GetInstance().PlayWhichEffect(name);
    }
}
