using GameServer;
using UnityEngine;
using Xunit;

public class LoginRegisterTests : LoginFlow
{
	public LoginRegisterTests() : base("{\"http\":{\"/api/users/register\":{\"body\":{\"code\":500,\"msg\":\"用户名已存在\"}}}}") { }

	[Fact]
	public void RegisterRefusesShortFieldsThenPostsAndShowsReplyMsg()
	{
		LoginAccessView panel = Panel(100, 7, 1);
		Click(panel.AccountButton);
		Engine.Step();
		LoginPriviviaView view = Find<LoginPriviviaView>();
		Click(view.registerBtn);
		Assert.Equal("注册账号", view.titleLabel.text);
		// Account finds the view already open and reuses it, without clicking the account button
		// again.
		Account(panel, "", "secret1", "secret1");
		Account(panel, "ab", "secret1", "secret1");
		Account(panel, "abc", "secret1", "secret2");
		Assert.Equal(new[] { "请输入用户名", "请输入3－16个字符的用户名", "两次输入密码不一致" }, tips);
		Assert.DoesNotContain(server.Messages, m => m.Kind == MessageKind.Http);
		// The first tip is on screen; its label's typewriter started without a throw.
		Assert.Equal("请输入用户名", PublicGameObject.publicGameObj.GetComponentInChildren<MsgTipsItem>().label.text);
		Assert.DoesNotContain("NullReferenceException", Log);

		Account(panel, "abc", "secret1", "secret1");
		var form = Sent("/api/users/register");
		Assert.Equal("abc", form.GetProperty("name").GetString());
		Assert.Equal("secret1", form.GetProperty("pwd").GetString());
		// The HTTP reply comes back asynchronously, so frames run until the fourth tip is caught.
		Until(() => tips.Count == 4);
		Assert.Equal("用户名已存在", tips[3]);
		Assert.Null(PlayerPrefsManager.GetInstance().playerData.account);
	}
}
