/*
 * Holds one evolution rule row. CardEvolveCalculalte looks up a rule by a card's quality, copies
 * its costs into an EvolveRequire and uses quality as the target quality of the evolved card.
 */
using UnityEngine;

public class CardEvolutionRule : GameData
{
	public CardEvolutionRule ()
	{
	}

	public int currentQuality
	{
		get;
		set;
	}

	public int quality
	{
		get;
		set;
	}

	public int minLevel
	{
		get;
		set;
	}

	/// <summary>
	/// consumeQuality, cardNo, prop, propNo and soulPower become EvolveRequire's cardQuality,
	/// cardNum, prop, propNo and magicPower in CalculateRequirement.
	/// </summary>
	public int consumeQuality
	{
		get;
		set;
	}

	public int cardNo
	{
		get;
		set;
	}

	public int prop
	{
		get;
		set;
	}

	public int propNo
	{
		get;
		set;
	}

	public int soulPower
	{
		get;
		set;
	}

	public int maxPillLevel
	{
		get;
		set;
	}

	public override GameData GetDataType()
	{
		return new CardEvolutionRule ();
	}

	public override void SetValue(SQLiteQuery qr)
	{
		currentQuality = GetInteger (qr, "currentQuality");
		quality = GetInteger (qr, "quality");
		minLevel = GetInteger(qr, "minLevel");
		consumeQuality = GetInteger(qr, "consumeQuality");
		cardNo = GetInteger(qr, "cardNo");
		prop = GetInteger(qr, "prop");
		propNo = GetInteger(qr, "propNo");
		soulPower = GetInteger(qr, "soulPower");
		maxPillLevel = GetInteger(qr, "maxPillLevel");
	}
}
