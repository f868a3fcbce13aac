/*
 * Carries a time value and the player's open activity records.
 */
using System.Collections.Generic;

// Reply of logic.specialActivityHandler.getSAOpenItemList.
public class SplendidOpenInfo
{
	public SplendidOpenInfo ()
	{
	}

	public int time;
	public List<SplendidRecord> openItem;
}
