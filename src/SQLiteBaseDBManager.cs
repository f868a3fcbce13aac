/*
 * Fills a caller-supplied list with one table's rows of T: the constructor stores the GameData,
 * list and table name, and GetDataFromDB appends rows, so repeated calls duplicate them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SQLiteBaseDBManager<T>: DBBase where T: GameData{
	public List<T> list;
	public string tableName;
	public SQLiteBaseDBManager(GameData gd,List<T> temp,string _tableName = null){
		gameData=gd;
		list = temp;
		this.tableName=_tableName;
	}

	public override void GetDataFromDB(){
		
		List<T> cardAttrTabels = GetDataFromDB2<T>(tableName);
		list.AddRange(cardAttrTabels);
	}

	
	public override void GetDataFromNewDB(){
		list.Clear();
		throw new System.Exception("please imp");
		
	}
	
}
