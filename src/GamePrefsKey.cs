/*
 * Key strings for the battle speed and level speed settings.
 */
using UnityEngine;

public class GamePrefsKey
{
	//战斗速度
	public static string BattleSpeed = "battleSpeed";
	public static string LevelSetSpeed = "levelSeed";
}
