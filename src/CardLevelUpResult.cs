/// <summary>
/// Holds an integer status code and the level-up payload as two settable properties.
/// </summary>
public class CardLevelUpResult
{
	public CardLevelUpResult ()
	{
	}

	public int status 
	{
		get;
		set;
	}

	public CardLevelUpResultData backObj 
	{
		get;
		set;
	}
}
