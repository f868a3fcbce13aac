/*
 * Carries the reply's open rules and award tiers as two lists.
 */
using System.Collections.Generic;

// Reply of logic.specialActivityHandler.getSAConfig.
public class SplendidConfig
{
	public SplendidConfig ()
	{
	}

	public List<SplendidOpenRuleData> openRule;
	public List<SplendidAwardData> award;
}
