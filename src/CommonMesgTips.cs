/*
 * Shows centred tip messages through an event route. Start registers the SHOW_COMM_MSG_TIPS route
 * and a listener with EventDispatcher. Each event carries a ShowMsg that is added to the static
 * msgList unless one with the same text is already waiting. ShowTipsMsg adds a MsgTipsItem child
 * from the MsgTips prefab and hands it the first entry's text and time, removing that entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonMesgTips : MonoBehaviour
{
		//显示消息在屏幕中央
		public static string SHOW_COMM_MSG_TIPS = "show_common_msg_tips";
		
		public  static List<ShowMsg> msgList = new List<ShowMsg>();
	
		private UILabel msgLabel;
		private UISprite msgSprite;
		private GameObject msgTips;
	
		private void Start()
		{		
				MsgTipsInit();
		}
		
		private void MsgTipsInit()
		{
				EventDispatcher.GetInstance().RegistConstRoute(SHOW_COMM_MSG_TIPS);
				EventDispatcher.GetInstance().RegistEventListener(SHOW_COMM_MSG_TIPS, StartShowMsg);
				SetSpriteActive(false);			
		}
		
		public void StartShowMsg(EventBase eb)
		{			
				ShowMsg sm = (ShowMsg)eb.eventValue;

				AddToList(sm);
				
				// A message is shown at once only when it is the sole entry in the list.
				if (msgList.Count == 1)
				{
						ShowTipsMsg();
				}			
		}
		
		private void AddToList(ShowMsg msg)
		{
				for (int i = 0; i < msgList.Count; i++)
				{
						// Duplicates are matched by text only; a different time does not make a
						// message new.
						if (msgList[i].msg == msg.msg)
						{
								return;
						}								
				}
				
				msgList.Add(msg);
		}
		
		private void ShowTipsMsg()
		{				
				if (msgTips == null)
				{
						// The prefab is loaded on first use and kept in msgTips for later calls.
						msgTips = ResManager.LoadRes("Prefab/Common/MsgTips") as GameObject;
				}
				
				GameObject child = NGUITools.AddChild(gameObject, msgTips);
				
				if (msgList.Count <= 0)
				{
					return;	
				}
				
				if (child == null)
				{
					GLogger.Log("Prefab/Common/MsgTips\t do not exist");	
				}
				
				ShowMsg msg = msgList[0];
			
				msgList.RemoveAt(0);
				
				child.GetComponent<MsgTipsItem>().SetData(msg.msg, msg.time);
		}
	
		private void HiddenMsg()
		{
				ShowEnd();
		}

		
		private void UpdateAlpha(float newValue)
		{
			msgSprite.alpha = newValue;
			msgLabel.alpha = newValue;
		}
		
		
		/// <summary>
		/// Hides the sprite and label, then shows the next waiting message.
		/// </summary>
		private void ShowEnd()
		{				
				SetSpriteActive(false);
				ShowTipsMsg();	
		}
		
		private void SetSpriteActive(bool isActive)
		{
			if (msgSprite != null)
			{
				msgSprite.gameObject.SetActive(isActive); //不显示不然还占位
			}
			if (msgLabel != null)
			{
				msgLabel.gameObject.SetActive(isActive);
			}	
		}
		
		public class ShowMsg
		{
			public string msg;
			
			public float time;
			
			public ShowMsg(string m, float t = 2)
			{
				msg = m;
				time = t;
			}
		}
}
