/*
 * Holds battle rewards. The constructor creates every list empty and zeroes the counters, so
 * readers see null only if a setter later stores it.
 */
using System.Collections.Generic;

//all describes the fight result: exp, reputation, star of the fight 
public class SettleAccount
{
    public SettleAccount ()
    {
		this.cards = new List<Card>();
		this.expCards = new List<ExpCardData>();
		this.sutras = new List<Sutra>();
		this.props = new List<DropPropData>();
		this.fusions = new List<FusionData>();
		this.exp = 0;
		this.reputation = 0;
		this.star = 0;
    }
	
	public List<Card> cards{ get; set; }
	public List<ExpCardData> expCards{ get; set; }
	public List<Sutra> sutras{ get; set; }
	public List<DropPropData> props{ get; set; }
	public List<FusionData> fusions{ get; set; }
	public int exp{ get; set; }
	public int reputation{ get; set; }
	public int star{ get; set; }
	
	
	/// <summary>
	/// Counts cards, sutras, props and fusions, skipping any list set to null. expCards and the
	/// exp, reputation and star values are not counted.
	/// </summary>
	public int GetTotalCount()
	{
		int count = 0;
		if( this.cards != null )
		{
			count += this.cards.Count;
		}
		if( this.sutras != null )
		{
			count += this.sutras.Count;
		}
		if( this.props != null )
		{
			count += this.props.Count;
		}
		if( this.fusions != null )
		{
			count += this.fusions.Count;
		}
		return count;
	}
}
