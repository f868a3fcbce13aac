/*
 * Destroys its GameObject whenever this component or the object is disabled.
 */
using UnityEngine;

public class DeleteWhenDisable : MonoBehaviour
{
	public void OnDisable()
	{
		Destroy(gameObject);
	}
}
