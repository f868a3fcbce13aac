/*
 * Requests fragment fusion. BeginFusion sends the player id and a symbol to
 * logic.fusionHandler.fusionPieces through ConnectionManager, and the reply is parsed as
 * FusionFinishData for the callback. GetInstance lazily creates the shared object.
 */
using static EventDispatcher;
using SimpleJson;

namespace NetManager
{
	/// <summary>
	/// 合成数据请求
	/// </summary>
	public class FusionDataReq
	{
		public FusionDataReq ()
		{
		}

		private static FusionDataReq instance = null;

		public static FusionDataReq GetInstance()
		{
			if (instance == null) 
			{
				instance = new FusionDataReq ();
			}

			return instance;
		}


		public const string KEY_PLAYER_ID = "playerId";
		public const string KEY_SYMBOL = "symbol";
		/// <summary>
		/// 碎片合成
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		///   <param name="eventCallback"> 数据返回事件 </param> 
		public void BeginFusion(int playerId, int symbol, EventCallback eventCallback)
		{
			// Logs the player id before the request is built.
			GLogger.Log("get friends list ==============="+playerId);
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param [KEY_SYMBOL] = symbol;

			ConnectionManager.GetInstance().RequestData<FusionFinishData>("logic.fusionHandler.fusionPieces", param, eventCallback);
		}
	}
}
