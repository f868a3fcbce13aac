/*
 * Sends formation requests: upgrading, activating and saving a formation, plus resetting elite
 * instance attempts. Upgrade, activate and reset put the player id and a symbol into a flat
 * JsonObject. Saving instead serializes an UpdateFormParam with LitJson and sends the string. The
 * constructor is private, so the single instance comes from GetInstance.
 */
using SimpleJson;
using static EventDispatcher;
using LitJson;

namespace NetManager
{
	public class FormDataReq
	{
		public class FormData
		{
			public FormData(){}

			/// <summary>
			/// Wraps the given Form in a new FormReq next to the player id, giving a shape of
			/// playerId plus a nested form object.
			/// </summary>
			public FormData(int playerId, Form form)
			{
				this.playerId = playerId;
				this.form = new FormReq (form);
			}

			public int playerId{ get; set; }
			public FormReq form { get; set; }
		}
		public enum FORM_RESET_STATUS
		{
			/// <summary>
			/// Value 1 marks a successful reset.
			/// </summary>
			SUCESS =1
		}


		private const string KEY_PLAYER_ID = "playerId";
		private const string KEY_FORM_SYMBOL = "symbol";
		private const string KEY_FORM = "form";
		private const string KEY_TYPE = "type";

		/// <summary>
		/// Private, so GetInstance is the way other code obtains the object.
		/// </summary>
		private FormDataReq ()
		{
		}

		private static FormDataReq instance = null;
		public static FormDataReq GetInstance()
		{
			if (instance == null) 
			{
				instance = new FormDataReq ();
			}
			return instance;
		}

		public void upgradeForm(int playerId, int symbol, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param[KEY_FORM_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FormUpgradeRes>("logic.battleArrayFormHandler.battleArrayFormUpgrade", param, eventCallback);
		}

		public void ActiveForm(int playerId ,int symbol, EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param[KEY_FORM_SYMBOL] = symbol;
			ConnectionManager.GetInstance().RequestData<FormActiveRes>("logic.battleArrayFormHandler.battleArrayFormActivate", param, eventCallback);
		}


		/// <summary>
		/// 保存阵营信息
		/// </summary>
		public void SubmitFormDate(int playerId,Form form,EventCallback eventCallback , int type = 1)
		{
			// The type argument, 1 unless given, is set on form before form is wrapped in
			// UpdateFormParam and serialized. The value sent therefore comes from this argument,
			// not from the type form held before.
			form.type = type;
			UpdateFormParam postData = new UpdateFormParam(playerId, form);
			string param = LitJson.JsonMapper.ToJson(postData);
			ConnectionManager.GetInstance().RequestDataByJsonStr<SubmitDataResult>("logic.battleArrayFormHandler.updateFormPos", param, eventCallback);
		}
			
		/// <summary>
		/// Refreshs the elite times.
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		/// <param name="symbol">Symbol.</param>
		/// <param name="eventCallback">Event callback.</param>
		public void RefreshEliteTimes(int playerId, int symbol, EventDispatcher.EventCallback eventCallback)
		{
			JsonObject param = new JsonObject();
			param[KEY_PLAYER_ID] = playerId;
			param[KEY_FORM_SYMBOL] = symbol;
			// This targets the instance handler route resetEliteInstance, using the same playerId
			// and symbol keys as the formation calls.
			ConnectionManager.GetInstance().RequestData<DuplicateEliteReset>("logic.instanceHandler.resetEliteInstance", param, eventCallback);
		}

	}
}
