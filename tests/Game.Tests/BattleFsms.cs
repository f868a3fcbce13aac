using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// What the battle and guide tests that play a battle give beside the code: the prefabs' part (FSMs,
/// assets), the config tables and the demo's files.
/// </summary>
class BattleFsms
{
	readonly Dictionary<PlayMakerFSM, int> handled = new Dictionary<PlayMakerFSM, int>();
	public readonly List<string> playedAE = new List<string>();

	/// <summary>The config tables the battle reads (skills: AE_ + effectResId, 13 is AOE; card templates).</summary>
	public static readonly string[] Tables = {
		"CREATE TABLE Skill(symbol, level, aoe, isFarSkill, effectResId, musicId); CREATE TABLE cardTemplate(symbol, baseBlood)",
		"INSERT INTO Skill VALUES(11,1,0,1,11,0),(12,1,0,1,12,0),(13,1,1,1,13,0),(14,1,0,1,14,0); INSERT INTO cardTemplate VALUES(1001,1000)" };

	/// <summary>The demo's three files: the player's card is template 1001 in slot 1; it kills the one monster of the one wave.</summary>
	public const string DemoPlayer = "{\"cards\":[1001],\"battleBgMark\":2,\"nickName\":\"demo\"}",
		DemoMonsters = "[{\"cards\":[{\"monsterId\":901,\"blood\":100,\"slotNo\":1}]}]",
		DemoBattle = "{\"winner\":1,\"battleProcedure\":[{\"arr\":[{\"attacker\":[{\"camp\":1,\"slot\":1}],\"attackSkill\":11,"
			+ "\"objects\":[{\"camp\":2,\"slot\":1,\"blood\":100,\"bloodChange\":-100,\"surplusBlood\":0,\"soulStone\":4}]}]}]}";

	/// <summary>The asset's part: backgrounds 1 and 2 hold a BBG_ tile with its collider; the skills' name textures.</summary>
	public static void Assets()
	{
		foreach (int bg in new[] { 1, 2 })
			((GameObject)Resources.Load("Prefab/Battle/BG/BBG_" + bg)).transform.Find("BBG_1").gameObject.AddComponent<BoxCollider>();
		foreach (int id in new[] { 11, 12, 13, 14 })
			Screens.Asset<Texture2D>("Art/Battle/Skillname/AE_" + id);
	}

	/// <summary>
	/// Does what the prefabs' PlayMaker FSMs do on the events the code sends them: a skill AE ("show")
	/// makes its attackers attack and releases its hits, a card hit to 0 blood plays its death
	/// (CardBattleView.CardDeath), and the wave counter's animation ends (BattleGroundNum.BattleGroundAnimEnd).
	/// </summary>
	void PlayFsms()
	{
		foreach (PlayMakerFSM fsm in Object.FindObjectsOfType<PlayMakerFSM>())
		{
			int n;
			handled.TryGetValue(fsm, out n);
			for (; n < fsm.sentEvents.Count; n++)
			{
				string e = fsm.sentEvents[n];
				BattleAEController[] ae = fsm.gameObject.GetComponents<BattleAEController>();
				if (e == "show" && ae.Length > 0)
				{
					playedAE.Add(fsm.name);
					ae[0].PrepareAttack(0);
					ae[0].StartReleaseAE(0);
				}
				else if (e == "under_attack" && fsm.FsmVariables.GetFsmInt("surplusBlood").Value == 0)
					fsm.GetComponent<CardBattleView>().CardDeath();
				else if (e == "PlayMonsterBatchNum" || e == "PlayBossBatchNum")
					fsm.GetComponent<BattleGroundNum>().BattleGroundAnimEnd();
			}
			handled[fsm] = n;
		}
	}

	/// <summary>Runs frames with the FSMs played until the result banner is asked for; returns its event.</summary>
	public string RunToResult(BattleController battle)
	{
		List<string> result = battle.battleResultAnim.battleResultFSM.sentEvents;
		for (int i = 0; i < 600 && result.Count == 0; i++)
		{
			Engine.Step();
			PlayFsms();
		}
		Engine.RunFrames(2);
		PlayFsms();
		return result.Single();
	}
}
