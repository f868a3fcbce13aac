/*
 * Base for table loaders: both generic helpers forward to the DBDataUtil singleton, and the second
 * also passes gameData, which subclasses set before calling it.
 */
using UnityEngine;
using System.Collections.Generic;


public class DBBase{
	public GameData gameData=null;
	public DBBase(){
		
	}
	
	public List<T> GetDataFromDB<T>(string tableName){
		return DBDataUtil.getInstance().GetAllDataFromDB<T>(typeof(T),tableName);
	}

	public List<T> GetDataFromDB2<T>(string tableName) where T:GameData{
		return DBDataUtil.getInstance().GetAllDataFromDB2<T>(gameData, tableName);
	}

	public virtual void GetDataFromDB(){
	}

	public virtual void GetDataFromNewDB(){
	}
	
}
