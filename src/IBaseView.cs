/*
 * Base for panels that take parameters. Show instantiates the prefab that ResManager loads from
 * prefabPath, parents it under the given object with NGUITools, activates it and passes info and
 * the callback to the two-argument SetViewInfo. The base versions do nothing, so subclasses
 * override the overload they need.
 */
using UnityEngine;

public class IBaseView : MonoBehaviour {


	/// <summary>
	/// 设置面板的参数
	/// </summary>
	/// <param name="info">Info.</param>
	public virtual void SetViewInfo(object info){
		
	}

	public virtual void SetViewInfo(object info,object callbackFuntion){

	}
	
	public virtual void SetViewInfo(object info,object objects,object callbackFuntion){
		
	}
	


	/// <summary>
	/// 显示界面的静态方法
	/// </summary>
	/// <param name="prefabPath">Prefab path.</param>
	/// <param name="info">Info.</param>
	public static IBaseView Show(GameObject parent,string prefabPath,object info,object callbackFuntion){
		GameObject obj = GameObject.Instantiate(ResManager.LoadRes(prefabPath)) as GameObject;
        NGUITools.AddToChild(parent, obj);
		obj.SetActive(true);
		IBaseView view = obj.GetComponent<IBaseView>();
		view.SetViewInfo(info,callbackFuntion);
		return view;
	}
	
	public virtual void SetDelegate(System.Action<string> callback){
		
	}
}
