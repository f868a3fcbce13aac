/*
 * In Awake, fills each public property of the concrete subclass from a descendant whose name
 * matches the property name, ignoring case and a "(Clone)" suffix. GameObject properties receive
 * the node itself, and other property types receive that node's component of the property's type.
 * Properties with no matching node are left untouched. Subclasses put their own start-up code in
 * CallAwake, which runs after the injection and after the elapsed time is logged.
 */
using UnityEngine;
using System.Reflection;
using System.Diagnostics;


/// <summary>
/// 所有View的继承脚本,主要作用是进行窗口注入
/// </summary>
public class BaseView : MonoBehaviour {
	
	
	private void Awake()
	{
        Stopwatch watch = new Stopwatch();
        watch.Start();
		//获得类型
		System.Type type = this.GetType ();
		//获得所有属性
		PropertyInfo[] props = type.GetProperties ();
		for (int i = 0; i < props.Length; i++) {
			//在内部查找有没有这样的节点
			Transform child = FindTransform (this.transform, props [i].Name);
			//如果没有进行下一循环
			if (child == null) {
				continue;
			}
			//给节点赋值，如果为GameObject直接赋值。
			if (props [i].PropertyType.Name == "GameObject") {
				props [i].SetValue (this, child.gameObject, null);
			} else {
				//其他情况获得组件。
				props [i].SetValue (this, child.GetComponent (props [i].PropertyType), null);
			}
		}
        watch.Stop();
        GLogger.Log("=======****==="+watch.Elapsed);
        CallAwake();
	}

    /// <summary>
    /// 希望自己的各个类如果自身有Awake方法可以让BaseView的子类重写这个方法
    /// </summary>
    protected virtual void CallAwake() { }

	/// <summary>
	/// 递归查找子节点
	/// </summary>
	/// <param name="parent">Parent.</param>
	/// <param name="childName">Child name.</param>
	public Transform FindTransform(Transform parent,string childName)
	{
        childName = childName.ToLower();
        // The name is compared after removing "(Clone)", trimming and lowering case, so a property
        // Title matches a node named "title(Clone)". The parent is checked first, then its direct
        // children, then each child's subtree in child order.
        if (parent.name.Replace("(Clone)", string.Empty).Trim().ToLower() == childName)
        {
			return parent;
		}
		int count = parent.childCount;
		
		if (count <= 0) {
			return null;
		}
		
		for(int i = 0; i < count; i ++) {
            Transform trans = parent.GetChild(i);
            if (trans.name.Replace("(Clone)", string.Empty).Trim().ToLower() == childName)
            {
                return trans;
            }
		}
		
		for(int i = 0; i < count; i ++) {
			
			Transform trans = parent.GetChild(i);
			
			Transform target = FindTransform(trans, childName);
			
			if (target == null) {
				continue;
			}
            if(target.name.Replace("(Clone)", string.Empty).Trim().ToLower() == childName){
				return target;
			}
		}
		
		return null;
	}
}
