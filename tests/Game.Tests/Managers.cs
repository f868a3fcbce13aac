using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the manager tests: the persistent root as the first scene makes it (PublicGameObject,
/// LoadingScene, EventDispatcherObj ticking the dispatcher, CommonMesgTips; kept there, as the login
/// loads another level), ConnectionManager connected to the game server stand-in, and Login: the
/// enter reply's player handed to LoginController.loginSuccess, which registers the pushes and asks
/// getPlayer, answered here.
/// JSON is written with ' for ".
/// </summary>
public abstract class ManagersTest : ServerTest
{
	protected readonly List<string> tips;

	protected ManagersTest()
	{
		// static lists that outlive the singletons, as in a game that logs in again
		PropDataManager.GetInstance().ClearAll();
		PillDataManager.GetInstance().ClearAll();
		GameObject root = PersistentRoot.Root();
		root.AddComponent<LoadingScene>();
		root.AddComponent<CommonMesgTips>();
		tips = CatchTips();
		Connect();
	}

	protected static string J(string s) { return s.Replace('\'', '"'); }

	/// <summary>A reply's data mapped as ConnectionManager maps it.</summary>
	protected static T Map<T>(string json) { return JsonMapper.ToObject<T>(J(json)); }

	/// <summary>A config database with what every login reads (constant 9: soul force cap 50; 21: level gifts) and sql.</summary>
	protected static void Config(params string[] sql)
	{
		string[] all = new string[sql.Length + 1];
		all[0] = "CREATE TABLE constants(ID, fieldValue, fileldValueType); INSERT INTO constants VALUES (9,'50',1),(21,'10_1|20_2',4)";
		sql.CopyTo(all, 1);
		ConfigDb.Load(all);
	}

	/// <summary>
	/// Logs in as LoginController does after the enter reply; with data (fields of the getPlayer
	/// reply beside empty lists), getPlayer is answered and waited for, so InitData4Player has filled
	/// the managers, and the replies to what it asked then are in too.
	/// </summary>
	protected void Login(string player, string data = null)
	{
		if (data != null)
			server.SetReply("logic.playerHandler.getPlayer", Reply("{'pills':[],'orderedBattleArray':[],'cards':[],'sutras':[],'props':[],'fusions':[],"
				+ "'forms':[],'knapsack':{},'taskReward':{},'lingqiSkill':[],'equipLingqiSkill':[]" + (data == "" ? "" : "," + data) + "}"));
		GameObject scene = new GameObject("LoginStart");
		scene.AddComponent<SDKPlatformFactory>();
		LoginController login = scene.AddComponent<LoginController>();
		Engine.Step();
		typeof(LoginController).GetMethod("loginSuccess", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(login, new object[] { JsonMapper.ToObject<LoginData>(J("{'status':1,'player':" + player + "}")) });
		if (data == null) return;
		Assert.True(Wait(() => PlayerDataManager.GetInstance().islogin));
		// the server answers in turn: once a later request has its reply, the earlier ones have theirs
		bool settled = false;
		server.SetReply("test.settle", Reply("0"));
		ConnectionManager.GetInstance().RequestData<int>("test.settle", new SimpleJson.JsonObject(), eb => settled = true);
		Assert.True(Wait(() => settled));
	}

	/// <summary>Pushes data on route and runs frames until the game's listeners have had it.</summary>
	protected void Push(string route, string data)
	{
		bool got = false;
		EventDispatcher.GetInstance().RegistEventListener(route, eb => got = true);
		server.Push(route, Reply(data));
		Assert.True(Wait(() => got), route);
	}
}
