/*
 * Drives the login flow against a packaged version and a server list, checking the notice panel's
 * texts, which servers are kept and which is saved. It then checks that choosing a server in the
 * list panel updates the connection, the login panel's labels and the saved name. An empty list
 * must still reach the login panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginServerListTests : LoginFlow
{
	[Fact]
	public void ListFillsSavesFirstServerAndChoosingOneSetsIt()
	{
		Unpacked("1.0.0");
		Servers(7, 1, 8, 2);
		Begin("1.0.0", 2, "公告");
		Until(() => PublicGameObject.publicGameObj.transform.Find("UpdateMsgTips(Clone)") != null);
		Transform notice = PublicGameObject.publicGameObj.transform.Find("UpdateMsgTips(Clone)");
		Assert.Equal("news", notice.Find("Layer/ScrowView/MsgTipsLabel").GetComponent<UILabel>().text);
		Assert.Equal("公告", notice.Find("Layer/titleLabel").GetComponent<UILabel>().text);
		// Of the four values passed to Servers, only 7 and 8 come back as server ids, in that
		// order.
		Assert.Equal(new[] { 7, 8 }, ServerList.Serverlists.Select(s => s.serverId));
		Assert.Equal(7, PlayerPrefsManager.GetInstance().playerData.serverId);
		// The login panel stays closed while the notice is up.
		Assert.Null(Find<LoginAccessView>());
		Until(() => server.ClientCount == 0);

		Click(notice.Find("Layer/Btn"));
		Engine.Step();
		LoginAccessView view = Find<LoginAccessView>();
		Assert.Equal("S7", view.serverButtonLabel.text);
		Click(view.serverButton);
		ServerListView list = Find<ServerListView>();
		Assert.Equal(new[] { "S7", "S8" }, list.allServer.GetComponentsInChildren<LoginServerItemView>().Select(i => i.label.text));
		Assert.Equal(7, list.myServer.GetComponentsInChildren<LoginServerItemView>().Single().serverId);
		// Index 1 is S8, given the order checked just above.
		GameObject item = list.allServer.GetComponentsInChildren<LoginServerItemView>()[1].gameObject;
		Click(item);
		Assert.Equal(8, ConnectionManager.GetInstance().serverNumber);
		Assert.Equal("S8", view.serverButtonLabel.text);
		Assert.Equal("[00ff4e]推荐[-]", view.serverStatusLabel.text);
		Assert.Equal("S8", PlayerPrefsManager.GetInstance().playerData.servername);
	}

	[Fact]
	public void AnEmptyListStillOpensTheLoginPanel()
	{
		Unpacked("1.0.0");
		Servers();
		Begin("1.0.0");
		Until(() => Find<LoginAccessView>() != null);
		Assert.Equal(0, PlayerPrefsManager.GetInstance().playerData.serverId);
	}
}
