/*
 * Sends chat messages and registers listeners for server-pushed chat. sendChatMsg serializes the
 * ChatData with LitJson and expects an int reply. The two register methods subscribe eventCallback
 * to the onChat push, parsed as ChatDataPush, and to the onSysScrollChat push, parsed as a plain
 * string.
 */
using NetManager;
using LitJson;
using SimpleJson;

namespace NetManager
{
	public class ChatDataReq
	{
		public ChatDataReq()
		{
		}
		
		private static ChatDataReq instance = null;
		public static ChatDataReq GetInstance()
		{
			if (instance == null)
			{
				instance = new ChatDataReq();
			}
			return instance;
		}

		//聊天数据请求
		public void sendChatMsg(ChatData msg,EventDispatcher.EventCallback eventCallback)
		{
			ConnectionManager.GetInstance().RequestDataByJsonStr<int>("chat.chatHandler.send" ,
			                                                          LitJson.JsonMapper.ToJson(msg) , eventCallback );
		}

		public void registerReceiveMsg(EventDispatcher.EventCallback eventCallback)
		{
			ConnectionManager.GetInstance().ReceivePushMsg<ChatDataPush>("onChat" , eventCallback);
		}

		public void registerSystemScrollReceiveMsg(EventDispatcher.EventCallback eventCallback)
		{
			ConnectionManager.GetInstance().ReceivePushMsg<string>("onSysScrollChat" , eventCallback);
		}
	}
}
