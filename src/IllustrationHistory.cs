using System.Collections.Generic;

// Card and sutra symbols the player has owned (logic.illustrationHandler.getPlayerIllustration).
public class IllustrationHistory
{
	public IllustrationHistory ()
	{
	}

	public List<int> cardHistory;
	public List<int> sutraHistory;

	public List<int> GetCardHistory ()
	{
		return cardHistory;
	}

	public List<int> GetSutraHistory ()
	{
		return sutraHistory;
	}
}
