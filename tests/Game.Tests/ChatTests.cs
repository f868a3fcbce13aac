using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChatTests : RequestsTest
{
	// Stands in for the picker that Prefab/Chat/FaceSelect carries (not in src): one face per name.
	class FacePicker : IBaseView
	{
		public override void SetDelegate(Action<string> callback)
		{
			foreach (string name in new[] { "[f01]", "[f02]" })
			{
				FaceView face = new GameObject(name).AddComponent<FaceView>();
				face.transform.parent = transform;
				face.spriteAnim = face.gameObject.AddComponent<UISpriteAnimation>();
				face.SetInfo(name);
				face.clickCallBack = callback;
			}
		}
	}

	[Fact]
	public void InputBarCountsToTheLimitAddsFacesAndSendsPrivateTextWithoutItsHead()
	{
		GameObject root = PersistentRoot.Make();
		List<string> tips = CatchTips();
		((GameObject)Resources.Load("Prefab/Chat/FaceSelect")).AddComponent<FacePicker>();
		GameObject ui = NGUITools.AddChild(root, ResManager.LoadRes("Prefab/Chat/ChatUI") as GameObject);
		ChatBottomComponent bar = ui.transform.Find("Bottom").GetComponent<ChatBottomComponent>();
		Engine.Step();
		Assert.Equal("0/50", bar.inputNum.text);
		Assert.Equal(50, bar.inputText.maxChars);

		// The counter follows the typing, and turns red at the limit.
		bar.inputText.value = "hello";
		Engine.RunFrames(4);
		Assert.Equal("5/50", bar.inputNum.text);
		Assert.Equal(Color.white, bar.inputNum.color);

		// The face button opens the picker; a face goes into the text unless it would pass the limit.
		GameObject picker = bar.faceSelectPos.GetComponentsInChildren<FacePicker>(true)[0].gameObject;
		Assert.False(picker.activeSelf);
		Click(bar.faceBtn);
		Assert.True(picker.activeSelf);
		Click(picker.transform.Find("[f02]").gameObject);
		Assert.Equal("hello[f02]", bar.inputText.value);
		Assert.Equal("[f02]_", picker.transform.Find("[f02]").GetComponent<UISpriteAnimation>().namePrefix);
		bar.inputText.value = new string('x', 46);
		Click(picker.transform.Find("[f01]").gameObject);
		Assert.Equal(46, bar.inputText.value.Length);
		Engine.Step();
		Assert.Equal(new[] { "您输入的内容过长" }, tips);
		bar.inputText.value = new string('x', 50);
		Engine.RunFrames(4);
		Assert.Equal("50/50", bar.inputNum.text);
		Assert.Equal(Color.red, bar.inputNum.color);

		// Private channel: the head goes first, the limit grows by it, and the content leaves it out.
		bar.currentChanel = ChatChanel.MY_CHANEL;
		bar.setPrivateSayHead(new ChatDataPush { from = new TargetData { name = "Bob" } });
		Assert.Equal("[你]对[Bob]说:", bar.inputText.value);
		Assert.Equal(61, bar.inputText.maxChars);
		bar.inputText.value += "hi";
		// The chat screen sends the content to the one the head names.
		ChatData msg = new ChatData { type = bar.currentChanel, target = bar.getPrivateObject().from, msg = bar.getContent() };
		string sent;
		Call<int>("chat.chatHandler.send", "1", cb => NetManager.ChatDataReq.GetInstance().sendChatMsg(msg, cb), out sent);
		Assert.Equal("{'type':4,'from':null,'target':{'playerId':0,'factionId':0,'name':'Bob','title':''},'msg':'hi','link':0}", sent);
		bar.resetContent();
		Assert.Equal("[你]对[Bob]说:", bar.inputText.value);

		Click(bar.backHome.gameObject);
		Assert.False(bar.parentContainer.activeSelf);
	}
}
