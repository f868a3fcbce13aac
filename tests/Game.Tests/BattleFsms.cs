using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The battle prefabs' part, for the battle and guide tests that play a battle.
/// </summary>
class BattleFsms
{
	readonly Dictionary<PlayMakerFSM, int> handled = new Dictionary<PlayMakerFSM, int>();
	public readonly List<string> playedAE = new List<string>();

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
