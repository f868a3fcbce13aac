/*
 * On start, destroys the assigned effect object if there is one, and logs this object's child
 * named TestDestroy.
 */
using UnityEngine;

public class TestDestroy : MonoBehaviour
{
    public GameObject effect;

    void Start()
    {
        if (effect != null)
            Destroy(effect);

        Debug.Log(transform.Find("TestDestroy"));
    }

    void Update()
    {

    }
}
