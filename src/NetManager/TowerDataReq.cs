/*
 * Builds the tower-climbing requests to the server. Every method packs the player id into a
 * JsonObject, plus a floor number for the monster list and the sweep. It hands that object to
 * ConnectionManager's shared instance with a climbTowerHandler route, a reply type argument and
 * the caller's callback. Entering, resetting, cancelling a sweep and finishing at once all use
 * TowerInfo as the reply type, while the sweep itself uses int.
 */
using UnityEngine;
using SimpleJson;
using System.Collections.Generic;
namespace NetManager{
	public class TowerDataReq {
		public const string KEY_PLAYER_ID = "playerId";
		/// <summary>
		/// Used only by GetMonsterList.
		/// </summary>
		public const string KEY_FLOOR = "floor";
		/// <summary>
		/// Used only by SweepTower.
		/// </summary>
		public const string KEY_TARGET_FLOOR = "targetFloor";

		private static TowerDataReq instance = null;
		
		/// <summary>
		/// Created on the first call; the same instance is returned after that.
		/// </summary>
		public static TowerDataReq GetInstance (){
			if (instance == null) {
				instance = new TowerDataReq();
				
			}
			return instance;		
		}
		
		/**
		 12.1.	进入爬塔
		 */
		public void EnterTower(int playerId, EventDispatcher.EventCallback eventCallback)
		{		
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TowerInfo>("logic.climbTowerHandler.enterTower", datafield,eventCallback);
		}

		/**
		 12.2.	获取怪物列表
		 @param playerId玩家id 	@param floor 第几层
		 */
		public void GetMonsterList(int playerId, int floor, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			// Sent under the floor key. SweepTower sends its own floor argument under targetFloor,
			// so the two keys are not interchangeable.
			datafield[KEY_FLOOR] = floor;
			
			ConnectionManager.GetInstance().RequestData<List<DuplicateMonsterData>>("logic.climbTowerHandler.getTowerMonsters", datafield,eventCallback);
		}
		/**
		 12.3.	开始挑战
		 @param playerId玩家id
		 */
		public void StartBattle(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			// Carries only the player id, so this call chooses no floor.
			ConnectionManager.GetInstance().RequestData<BattleData>("logic.climbTowerHandler.towerBattle", datafield,eventCallback);
		}
		/**
		 12.4.	爬塔排名
		 @param playerId玩家id
		 */
		public void GetTowerRank(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TowerRankData>("logic.climbTowerHandler.towerRank", datafield,eventCallback);
		}
		/**
		 12.5.	重置爬塔
		 @param playerId玩家id
		 */
		public void ResetTower(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TowerInfo>("logic.climbTowerHandler.resetTower", datafield,eventCallback);
		}
		/**
		 12.6. 领取奖励
		 @param playerId玩家id
		 */
		public void GetAward(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			// The reply type is OpenBoxGift, unlike the TowerInfo replies of the other calls that
			// change tower state.
			ConnectionManager.GetInstance().RequestData<OpenBoxGift>("logic.climbTowerHandler.getTowerGift", datafield,eventCallback);
		}
		/**
		 12.8. 扫塔
		 @param playerId玩家id
		 */
		public void SweepTower(int playerId, int floor, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			// The parameter is named floor but is sent under the targetFloor key.
			datafield[KEY_TARGET_FLOOR] = floor;
			ConnectionManager.GetInstance().RequestData<int>("logic.climbTowerHandler.towerMoveUp", datafield,eventCallback);
		}
		/**
		 12.9. 取消扫塔
		 @param playerId玩家id
		 */
		public void CancelSweep(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TowerInfo>("logic.climbTowerHandler.cancelMoveUp", datafield,eventCallback);
		}
		/**
		 12.10. 一键获取
		 @param playerId玩家id
		 */
		public void AchieveImmediate(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject datafield = new JsonObject();	
			datafield[KEY_PLAYER_ID] = playerId;
			ConnectionManager.GetInstance().RequestData<TowerInfo>("logic.climbTowerHandler.rightNowFinish", datafield,eventCallback);
		}

	}
}
