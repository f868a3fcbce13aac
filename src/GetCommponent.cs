/*
 * On Awake, asks LocalResourceManager to attach each type named in className to this GameObject.
 * The default arrays are set in the inspector. GetDefaultGB reads an entry of defaultGameObject
 * either as the GameObject itself or as one of its components.
 */
using UnityEngine;

public class GetCommponent : MonoBehaviour {
	public string[] className;

	public int[] defaultIntVale;

	public float[] defaultFloatVale;
	
	public string[] defaultStrVal;
	
	public bool[] defaultBool;
	
	public GameObject[] defaultGameObject;
	
	
	// Use this for initialization
	void Awake () {

		if (className == null || className.Length <= 0) {
			return;
		}

		for(int i = 0;i < className.Length;i ++){
			LocalResourceManager.GetInstance().AddComponentToResource(className[i],gameObject);
		}
	}

    /// <summary>
    /// 从默认节点中获取组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="index"></param>
    /// <returns></returns>
    public T GetDefaultGB<T>(int index)
    {
        // Every failure (no array, an index out of range or an empty slot) logs a message and
        // returns default(T). That is null for GameObject and component types, so callers must
        // check the result.
        if (defaultGameObject == null || defaultGameObject.Length <= 0)
        {
            GLogger.Log("get gameobject fail: the defaultGameObject is null");
            return default(T);
        }
        if (index < 0 || index >= defaultGameObject.Length)
        {
            GLogger.Log("get gameobject fail: IndexOutOfRangeException index error  " + index);
            return default(T);
        }
        if (defaultGameObject[index] == null)
        {
            GLogger.Log("get gameobject fail: the index gameobject is null  " + index);
            return default(T);
        }
        System.Type type = typeof(T);
        //如果如果为GameObject直接赋值。
        if (type.Name == "GameObject")
        {
            return (T)System.Convert.ChangeType(defaultGameObject[index], type);
        }
        //如果为 Component
        return (T)(object)defaultGameObject[index].GetComponent(type);
    }
}
