/// <summary>
/// Holds an integer status code and the evolution payload as two settable properties.
/// </summary>
public class CardEvolveResult
{
	public CardEvolveResult ()
	{
	}

	public int status 
	{
		get;
		set;
	}

	public CardEvolveResultData backObj 
	{
		get;
		set;
	}
}
