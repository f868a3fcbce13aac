/*
 * Builds the start-battle request from the player's saved formation, and also sends sweep
 * requests. GetBattleData reads the player's last formation and walks its six positions. For each
 * one, BattleCardVoList looks up the battle-array entry the position points at, finds that card in
 * the card package and appends its id with the position number. The collected list goes into a
 * BattleDataReqParam, which is serialized with LitJson, logged and sent to startBattle. The reply
 * arrives as BattleData through the callback.
 */
using UnityEngine;
using System.Collections.Generic;
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	public class BattleDataReq
	{
		private BattleDataReq()
		{

		}
		
		private static BattleDataReq instance;

		
		public static BattleDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new BattleDataReq();
			}
			
			return instance;
		}
		
		// fromActivity : 0 开始进入战斗， 1代表打开教学关卡
		public void GetBattleData(int areaSymbol, int instanceSymbol, int waveNo , EventDispatcher.EventCallback eventCallback, int fromActivity=0,int activityId=0)
		{
			PlayerDataManager playerDataMgr = PlayerDataManager.GetInstance ();
			Player _player = PlayerDataManager.GetInstance().GetPlayerInfo();

			List<BattleArrayItem> data = BattleArrayDataManager.GetInstance().GetOrderedBattleArray();
			
			Form form = playerDataMgr.GetForm (_player.lastForm, 1); 
			List<BattleCardVo> battleCards = new List<BattleCardVo>();
			
			// Each position passes its form value plus its own fixed number from 1 to 6. Positions
			// that do not resolve to a card in the package are dropped, so the list may hold fewer
			// than six entries or none.
			BattleCardVoList( form.pos1 , 1 , data  , battleCards );
			BattleCardVoList( form.pos2 , 2 , data  , battleCards );
			BattleCardVoList( form.pos3 , 3 , data  , battleCards );
			BattleCardVoList( form.pos4 , 4 , data  , battleCards );
			BattleCardVoList( form.pos5 , 5 , data  , battleCards );
			BattleCardVoList( form.pos6 , 6 , data  , battleCards );

			BattleDataReqParam _battleDataReqParam = new BattleDataReqParam (_player.playerId, areaSymbol, instanceSymbol, waveNo , battleCards, fromActivity , activityId);
			string json = LitJson.JsonMapper.ToJson (_battleDataReqParam);

			GLogger.Log("msg = "+ json);

			ConnectionManager.GetInstance().RequestDataByJsonStr<BattleData> ("logic.battleFieldHandler.startBattle", json, eventCallback);

		}
		
		//扫荡关卡 
		private const string KEY_INSTANCE_SYMBOL = "instanceSymbol";
		/// <summary>
		/// Sends playerId, instanceSymbol and times to the moveUp route. The reply is parsed as
		/// SweepResult.
		/// </summary>
		public void StartSweep( int playerId  , int instanceSymbol , int times , EventDispatcher.EventCallback eventCallback)
		{		
			JsonObject obj = new JsonObject();
			obj["playerId"] = playerId;
			obj[KEY_INSTANCE_SYMBOL] = instanceSymbol;
			obj["times"] = times;

			ConnectionManager.GetInstance().RequestData<SweepResult>( "logic.battleFieldHandler.moveUp" , obj , eventCallback );
		}

		/// <param name="battleArrayNo"> 1-6 如果找到战阵号相等的 那么该卡片上阵 没有号的也只是战阵列表中的null</param>
		/// <param name="cardSoltNo">1-6 该卡片所在的位置</param>
		/// <param name="battleArray">战阵列表（根据前端位置 0-5）</param>
		/// <param name="battleCardVo">构造的返回list</param>
		private const string  KEY_GROUP_NO = "groupNo";
		private const string  KEY_PLAYER_CARDS = "playerCards";
		private void BattleCardVoList(int battleArrayNo , int cardSoltNo , List<BattleArrayItem> battleArray , List<BattleCardVo> battleCardVo)
		{
			// For example, form.pos3 = 2 reads battleArray[1], and if that entry's card is in the
			// package, BattleCardVo(cardId, 3) is added. A form value outside 1-6 adds nothing.
			if( battleArrayNo >= 1 && battleArrayNo <= 6)
			{
				//战阵位置标号 － 1
				int arrayNo = battleArrayNo - 1;
				//防止战阵号－1 超过战阵列表的长度 或 战阵项为空
				if( arrayNo >= battleArray.Count || battleArray[arrayNo] == null)
				{
					return;
				}

				BattleArrayItem bai = battleArray[arrayNo];

				// The id sent is the package card's cardId. A card missing from the package is
				// skipped without any error.
				Card card = CardDataManager.GetInstance().FindCardInPackage(bai.cardId);

				if(card != null)
				{
				    battleCardVo.Add(new BattleCardVo(card.cardId , cardSoltNo));
				}
			}
		}
	}
}
