using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Colour of each mapped quality (GameUtils.getQuality): white, green, blue, purple, gold, orange,
/// the colours of CNString.CardEvolveStr.EVOLUTION_MAX_QUALITY.
/// </summary>
public class ResourcesDictionary {
	public static Dictionary<int, Color> qualityColor = new Dictionary<int, Color>() {
		{1, Color.white},
		{2, new Color(0x00 / 255f, 0xff / 255f, 0x4e / 255f, 1f)},
		{3, new Color(0x00 / 255f, 0xc0 / 255f, 0xff / 255f, 1f)},
		{4, new Color(0xff / 255f, 0x8a / 255f, 0xe8 / 255f, 1f)},
		{5, new Color(0xfe / 255f, 0xe3 / 255f, 0x00 / 255f, 1f)},
		{6, new Color(0xee / 255f, 0x82 / 255f, 0x00 / 255f, 1f)},
	};
}
