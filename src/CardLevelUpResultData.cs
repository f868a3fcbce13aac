/// <summary>
/// Holds the levelled card and two integer totals as settable properties with no logic.
/// </summary>
public class CardLevelUpResultData
{
	public CardLevelUpResultData ()
	{
	}

	public Card cardInfo 
	{
		get;
		set;
	}

	public int soulPower
	{
		get;
		set;
	}

	public int fightingPower
	{
		get;
		set;
	}
}
