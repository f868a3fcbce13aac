/*
 * Keeps an open or closed flag for feature ids 1 to 29, built on the first GetInstance call.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionOpenMngr {

	public static FunctionOpenMngr  instance;
	public Dictionary<int,bool>  functionopen = new Dictionary<int, bool>();

	public static FunctionOpenMngr GetInstance()
	{
		if(instance == null)
		{
			instance = new FunctionOpenMngr();
			instance.Init();
		}
		return instance;
	}

	public void Init()
	{
		// On a fresh instance the dictionary is empty, so every id is added as false;
		// checkShowTips is consulted only when Init runs again on a filled dictionary.
		for (int i = 1; i <= 29; i++) {
			if(functionopen.ContainsKey(i))
			{
				SetFunctionState(i, GameUtils.checkShowTips(i));
			}
			else
			{
				functionopen.Add(i, false);
			}
		}
	}

	public void SetFunctionState(int state,bool value)
	{
		functionopen[state] = value;
	}

	public bool GetFunctionState(int state)
	{
		if(functionopen.ContainsKey (state)){
			// Ids that were never added report closed.
			return functionopen [state];	
		}else{
			return false;	
		}

	}
}
