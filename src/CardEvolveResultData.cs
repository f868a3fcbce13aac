/// <summary>
/// Holds the evolved card, two integer totals and the IDs of the cards it consumed; the array is
/// null until assigned.
/// </summary>
public class CardEvolveResultData
{
	public CardEvolveResultData ()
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

	public int[] devourCardId
	{
		get;
		set;
	}
}
