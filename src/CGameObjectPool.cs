/*
 * Object pool: a stack of idle objects is filled up front by a factory delegate, and pop moves one
 * object into a used list, creating a new one if the stack is empty. RecovereObj returns every
 * used object to the stack, reparenting and hiding those that are GameObjects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CGameObjectPool<T> where T : class{
	
	public delegate T Func();  

	/// <summary>
	/// Also the initial stack capacity; as a short it cannot exceed 32767.
	/// </summary>
	private short count;
	
	//生成方法  
	
	private Func create_fn;  
	
	//对象池  
	private Stack<T> objects;

	//已使用的对象
	private List<T> usedObj;

	
	/// <summary>
	/// The factory runs count times here, before the constructor returns.
	/// </summary>
	public CGameObjectPool(short count, Func fn) {  
		this.count = count;

		this.create_fn = fn;  

		objects = new Stack<T>(this.count);  
		usedObj = new List<T>();
		allocate();  
		
	}  

	private void allocate() {  

		for (var i = 0; i < count; i++) {  
			objects.Push(create_fn());  

		}  
	}  
	
	public T pop() {  

		//如果容器为空，则往容器里面压进新的元素  
		if (objects.Count <= 0) {  
			objects.Push(create_fn());  

		}  
		//弹出并返回  
		T t = objects.Pop();  
		usedObj.Add(t);
		
		return t;  
	}  

	public GameObject[] GetUsedGameObject()
	{
		GameObject[] gos = new GameObject[usedObj.Count];
		for(int i = 0; i < gos.Length; ++i)
		{
			gos[i] = usedObj[i] as GameObject;
		}
		return gos;
	}
	
	/// <summary>
	/// Recovere all obj
	/// </summary>
	/// <param name="parent"></param>
	public void RecovereObj(GameObject parent)
	{
		GLogger.Log("*************Recover*********************" + usedObj.Count);
		// Walks backwards so that RemoveAt does not shift entries still to be visited.
		for(int i = usedObj.Count - 1; i >= 0; --i)
		{
			T obj = usedObj[i];
			GameObject go = obj as GameObject;
			if(go != null){
				go.transform.parent = parent.transform;
				go.SetActive(false);
				UIDragPanelContents temp = go.GetComponent<UIDragPanelContents>();
				if(temp != null)
				{
					// Detaches the recovered object from its old scroll view before reuse.
					temp.scrollView = null;
				}
			}
			push (obj);
			usedObj.RemoveAt(i);
		}
		usedObj.Clear();
	}
	
	/// <summary>
	/// Only adds to the idle stack; it does not remove obj from the used list that RecovereObj
	/// walks.
	/// </summary>
	public void push(T obj) {  
		objects.Push(obj);  
	}  
}
