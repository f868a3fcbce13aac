/*
 * Requests world and stage data through a lazily created shared instance. GetWorldInf and
 * GetEliteInf each send playerId, to the enterWorld and getEliteInstance routes respectively. They
 * expect a list of AreaListData and a list of NodeMapData.
 */
using NetManager;
using LitJson;
using SimpleJson;
using System.Collections.Generic;

namespace NetManager
{
	public class EnterWorldDataReq
	{
		public EnterWorldDataReq()
		{

		}
		
		private static EnterWorldDataReq instance = null;
		public static EnterWorldDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new EnterWorldDataReq();
			}
			return instance;
		}


		private const string KEY_USER_ID            = "playerId";
		
		//请求关卡详细数据	
		public void GetWorldInf(int playerId, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			jsonMap[KEY_USER_ID] = playerId;

			ConnectionManager.GetInstance().RequestData<List<AreaListData>>( "logic.instanceHandler.enterWorld" , jsonMap , eventCallback );
		}
			
		//请求精英关内容
		public void GetEliteInf(int playerId , EventDispatcher.EventCallback eventCallback)
		{
			JsonObject jsonMap = new JsonObject();
			jsonMap[KEY_USER_ID] = playerId;

			ConnectionManager.GetInstance().RequestData<List<NodeMapData>>( "logic.instanceHandler.getEliteInstance" , jsonMap , eventCallback );
		}

		//请求当前的副本进度
		public void GetDupProcess(int playerId , EventDispatcher.EventCallback eventCallback)
		{
			// Sends an empty object to getInstanceSchedule, and the reply is parsed as DupProcess.
			JsonObject jsonMap = new JsonObject();

			ConnectionManager.GetInstance().RequestData<DupProcess>( "logic.instanceHandler.getInstanceSchedule" , jsonMap , eventCallback );
		}
	}
}
