/*
 * Stores incoming chat pushes and system scroll notices for the UI. registerPushData must run
 * first: it creates the chat list and hooks receiveChatMsg and receiveSystemScrollChatMsg on
 * ChatDataReq. Received chats are kept in a list of at most 80, which getNextChatMsg reads in
 * order using currentShowIndex as a cursor. The two delegates tell the UI about new messages.
 * Scroll notices form a queue that GetSystemScrollMsg drains oldest first.
 */
using System;
using System.Collections.Generic;
using NetManager;

/// <summary>
/// 聊天数据管理
/// </summary>
public class ChatDataManager
{
	public delegate void UpdateChatUI (ChatDataPush data);
	public UpdateChatUI updateChatUI;

	public delegate void ShowHasMsg (bool value, int msgType);
	public ShowHasMsg showHasMsg;

	//是否有未读消息
	public bool hasNewMsg = false;
	public int currentShowIndex = 0;		//当前显示的消息下标
	public bool isShutUp = false;
	public DateTime secShutUp;				//解除禁言时间
	
	
	private List<ChatDataPush> chatList;
	private List<String> scrollList ;	//系统公告列表（需要滚动的）

	public ChatDataManager ()
	{
	}
	
	private static ChatDataManager instance = new ChatDataManager ();
	
	public static ChatDataManager GetInstance ()
	{
		if (instance == null) {
			instance = new ChatDataManager ();
		}
		return instance;
	}
	
	public List<ChatDataPush> GetChatDate ()
	{
		return chatList;
	}
	
	public void SetShutUp (int _sec){
		// Stores an absolute local time: SetShutUp(90) followed by GetShutUp 30 seconds later
		// returns 60.
		secShutUp = DateTime.Now.AddSeconds(_sec);
	}

	public int GetShutUp ()
	{
		// Reads secShutUp through GetInstance, not from this object. The cast truncates toward
		// zero, and the result turns negative once the time has passed.
		return (int)(GetInstance ().secShutUp - DateTime.Now).TotalSeconds;	
	}
	
	public void ClearAll ()
	{
		// Only drops the static reference, so the next GetInstance creates a fresh manager with no
		// lists.
		instance = null;
	}
	
	//获取下一条推送聊天信息
	public ChatDataPush getNextChatMsg ()
	{
		if (chatList.Count <= 0) {
			currentShowIndex = 0;
			return null;	
		}
		// Trimming in receiveChatMsg can drive the cursor below zero, so it is clamped to start
		// from the oldest message.
		currentShowIndex = (currentShowIndex <= 0) ? 0 : currentShowIndex;
		if (currentShowIndex >= chatList.Count) {
			// At the end of the list, the unread flag is cleared and listeners get type 0; the
			// method returns null until more messages arrive.
			showHasMessage (false, 0);	//通知所有分类已经没有新消息
			return null;
		}
		ChatDataPush result = chatList [currentShowIndex];
		currentShowIndex++;
		return result;
	}
	
	//接受聊天推送信息
	public void registerPushData ()
	{
		if (chatList == null) {
			chatList = new List<ChatDataPush> ();	
		}
		ChatDataReq.GetInstance ().registerReceiveMsg (this.receiveChatMsg);
		registerSystemScrollMsg ();
	}

	//接受系统滚动公告信息
	public void registerSystemScrollMsg ()
	{
		if(scrollList == null){
			scrollList = new List<string>();
		}
		ChatDataReq.GetInstance ().registerSystemScrollReceiveMsg (this.receiveSystemScrollChatMsg);
	}

	private void receiveSystemScrollChatMsg (EventBase eb)
	{
		object value = eb.eventValue;
		if (value != null) {
			CommonResult<String> temp = (CommonResult<String>)value;
			// The notice is dropped if registerSystemScrollMsg has not yet created the list.
			if (temp.data != null && scrollList != null) {
				scrollList.Add(temp.data); 
			}
		}
	}

	public void addScrollCtx(String ctx){
		// Requires registerSystemScrollMsg to have created the list first.
		scrollList.Add (ctx);
	}

	public String GetSystemScrollMsg ()
	{
		if (scrollList == null || scrollList.Count <= 0) {
			return null;	
		}
		String result = scrollList [0];
		scrollList.RemoveAt (0);
		return result;
	}

	
	private void receiveChatMsg (EventBase eb)
	{
		GLogger.Log("================receiveChatMsg=============");
		object value = eb.eventValue;
		if (value != null) {
			CommonResult<ChatDataPush> temp =  (CommonResult<ChatDataPush>)value;
			if (temp.data != null && chatList != null) {
				//添加到本地列表
				chatList.Add (FillFromName(temp.data));
				// At most 80 messages are kept. Dropping the oldest shifts every index down by
				// one, so the cursor is decremented to stay on the same message.
				if (chatList.Count > 80) {
                    chatList.RemoveAt(0);
                    currentShowIndex--;
				}
				//如果聊天UI没有打开，展示新消息标志
				if(showHasMsg != null)
				{
					// The flag is set only when a showHasMsg listener exists; without one,
					// hasNewMsg keeps its old value.
					showHasMessage(true, temp.data.type);
				}
				if(updateChatUI != null){
					GLogger.Log (temp.data.msg+temp.data.from.name);
					updateChatUI(temp.data);	
				}				
			}
		}
	}

	//设置是否有未读信息
	private void showHasMessage(bool value, int type){
		if (showHasMsg != null) {
			showHasMsg(value, type);
		}
		hasNewMsg = value;
	}
	
	//获取指定类型的消息列表
	public List<ChatDataPush> getChatMsgByType (int type)
	{
		List<ChatDataPush> result = new List<ChatDataPush> ();
		if (chatList == null) {
			return result;
		}
		for (int i = 0; i < chatList.Count; ++i) {
			if (chatList [i].type == type) {
				result.Add (chatList [i]);
			}
		}
		return result;
	}
	
	//获取指定类型的消息列表
	public List<ChatDataPush> getChatMsgByType (int type1, int type2)
	{
		List<ChatDataPush> result = new List<ChatDataPush> ();
		if (chatList == null) {
			return result;
		}
		for (int i = 0; i < chatList.Count; ++i) {
			if (chatList [i].type == type1 || chatList [i].type == type2) {
				result.Add (chatList [i]);
			}
		}
		return result;
	}
	
	//获取聊天模板体消息
	//发送的请求
	public ChatDataPush DatatoPush (ChatData data)
	{
		// Copies the fields of an outgoing request and stamps the copy with the local time.
		return new ChatDataPush ()
        {
            type = data.type,
            from = data.from,
            target = data.target,
            msg = data.msg,
            time = System.DateTime.Now,
            link = data.link
        };
	}
	
	//清空所有消息
	public void ClearnAll ()
	{
		if (chatList != null) {
			chatList.Clear ();
		}
		currentShowIndex = 0;
	}
	
	//新增一条记录(走弹幕/系统公告)
	public void AddMsg (ChatDataPush msg)
	{
		if (chatList == null) {
			chatList = new List<ChatDataPush> ();
		}
		chatList.Add (FillFromName(msg));
		// The cursor moves forward by one along with the new entry.
		currentShowIndex++;
	}

	private ChatDataPush FillFromName(ChatDataPush msg){
		// For type 1, the sender name is replaced with a fixed colour-tagged label, which changes
		// the passed message's from object.
		if(msg.type == 1){
			msg.from.name = "[66FA33][系统公告][-]";	//绿色
		}

		return msg;
	}
}
