/*
 * Holds the player's mail list and keeps HomeTipsManager's MESSAGE_TYPE flag in step with it.
 * messagePushData registers receiveMessageInfo for pushed mail; each pushed message is appended
 * and raises the flag. setMessageList replaces the whole list and sets the flag from isNewMessage.
 */
using System;
using System.Collections.Generic;

public class MessageDataManager
{
    public static MessageDataManager instance;

    public List<Messages> MessageList = new List<Messages>();

    public MessageDataManager()
    {
    }

    public static MessageDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new MessageDataManager();
        }
        return instance;
    }

    public void messagePushData()
    {
        MessageDataReq.GetInstance().messageReceiveMsg(receiveMessageInfo);
    }

    private void receiveMessageInfo(EventBase eb)
    {
        Object value = eb.eventValue;
        if (value != null)
        {
            CommonResult<Messages> result = (CommonResult<Messages>)value;
            GLogger.Log("=============receiveMessage=======" + result.data);
            MessageList.Add(result.data);
            HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.MESSAGE_TYPE, true);
        }
    }

    public void setMessageList(List<Messages> list)
    {
        if (list == null)
        {
            list = new List<Messages>();
        }
        MessageList = list;
        // For example, two messages with status 1 and 0 set the flag true, and an empty or null
        // list sets it false.
        HomeTipsManager.GetInstance().SetHasNewMsgFlag(MsgType.MESSAGE_TYPE, isNewMessage());
    }

    public Messages getMessageByID(Int32 _mailId)
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (MessageList[i].mailId == _mailId)
            {
                return MessageList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces the entry with the same mailId; a message whose id is not in the list is dropped,
    /// not added.
    /// </summary>
    public void setMessage(Messages msg)
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (msg.mailId == MessageList[i].mailId)
            {
                MessageList[i] = msg;
                return;
            }
        }
    }

    public List<Messages> getMessageList()
    {
        return MessageList;
    }

    /// <summary>
    /// Any message with status 0 counts as new; an empty list gives false.
    /// </summary>
    public Boolean isNewMessage()
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (MessageList[i].status == 0)
            {
                return true;
            }
        }
        return false;
    }
}
