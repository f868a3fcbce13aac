/*
 * Builds the task-feature requests. Each request method puts the player id, score or task id into
 * a JsonObject under the key constants below. It then passes that object, a server route and a
 * reply type argument to the shared ConnectionManager, together with the caller's callback.
 * RegisterReceiveMsg instead subscribes the callback to the onTask push.
 */
using UnityEngine;
using SimpleJson;
using System.Collections.Generic;

namespace NetManager{
	public class TaskDataReq  {
		public const string KEY_PLAYER_ID = "playerId";
		public const string KEY_SCORE = "score";
		public const string KEY_TASK_ID = "taskId";
		private static TaskDataReq instance = null;
		
		/// <summary>
		/// Created on the first call and reused on every later call.
		/// </summary>
		public static TaskDataReq GetInstance (){
			if (instance == null) {
				instance = new TaskDataReq();
			}
			return instance;
		}
		
		/**
		 * 1.	16.2.	任务历史
		 	输入没有参数的jsonObject [playerId]   playerId:玩家id
			输出  List<TaskInfo>
		 */
		public void GetTaskList(int playerId, EventDispatcher.EventCallback eventCallback)
		{		
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<List<TaskInfo>>("logic.taskHandler.getPlayerTaskList", datafield,eventCallback);
		}
		/**
		 * 2.	16.5.	获取积分礼
		 	输入参数：  playerId玩家id  score积分
			输出：GiftAwardPackageData
		 */
		public void GetTaskGift(int playerId, int score, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			// Only the gift request adds a score next to the player id.
			datafield[KEY_SCORE] = score;
			ConnectionManager.GetInstance().RequestData<GiftAwardPackageData>("logic.taskHandler.getGiftOfScore", datafield, eventCallback);
		}
		/**
		 * 3.	16.3.	第一次进任务广播
		 */
		public void RegisterReceiveMsg(EventDispatcher.EventCallback eventCallback)
		{
			// Sends nothing; the callback is tied to pushes named onTask, with TaskPushData as the
			// type argument.
			ConnectionManager.GetInstance().ReceivePushMsg<TaskPushData>("onTask",eventCallback);
		}
		/**
		 * 4.	16.7.	玩家分享获得积分 
		 	playerId玩家id
		 */
		public void GetShareResult(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<CommonResult<TaskShare>>("logic.taskHandler.getShareScore", datafield,eventCallback);
		}
		/**
		 * 获得成就礼  16.8.	获取成就礼 
		 	taskId玩家成就Id
		 */
		public void GetAchievementGift(int taskId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			// This is the only request here that sends a task id instead of the player id.
			datafield[KEY_TASK_ID] = taskId;
			ConnectionManager.GetInstance().RequestData<GiftAwardPackageData>("logic.taskHandler.getAchievementGift", datafield,eventCallback);
		}
	}
}
