using System.Collections.Generic;

// The player's record of one open splendid activity type.
public class SplendidRecord
{
	public SplendidRecord ()
	{
	}

	public int type;
	public int condition;
	public List<SplendidSingleRecord> awardIds;
}
