/// <summary>
/// Collects the rewards of a battle into one shared holder. Cards and sutras are appended as given,
/// while exp cards, props and fusion entries are merged by symbol so each symbol appears once with
/// a summed count, and three integer totals are added up. initData must run before any Add or
/// clearnData call, because the lists start null. clearnData then empties everything for reuse, and
/// the Get methods return the live lists rather than copies.
/// </summary>
public class BattleAwardManager
{
	
	private System.Collections.Generic.List<Card> cardList;
	private System.Collections.Generic.List<ExpCardData> expCardList;
	private System.Collections.Generic.List<Sutra> sutraList;
	private System.Collections.Generic.List<DropPropData> propList;
	private System.Collections.Generic.List<FusionData> fusionList;
	
	private int magicPowerIncCount;
	private int magicStoneIncCount;
	
	private int expIcnCount;
	
	public BattleAwardManager ()
	{
	}
	
	/// <summary>
	/// The instance is created eagerly here, and nothing in this class sets it back to null, so the
	/// null check in GetInstance is not reached from this class.
	/// </summary>
	private static BattleAwardManager instance = new BattleAwardManager ();
	
	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static BattleAwardManager GetInstance ()
	{
		if (instance == null) {
			instance = new BattleAwardManager ();
		}
		return instance;
	}
	
	public void initData ()
	{
		// Each call replaces the lists with new empty ones, so references returned earlier by the
		// Get methods keep their old contents.
		cardList = new System.Collections.Generic.List<Card> ();
		expCardList = new System.Collections.Generic.List<ExpCardData> ();
		sutraList = new System.Collections.Generic.List<Sutra> ();
		propList = new System.Collections.Generic.List<DropPropData> ();
		fusionList = new System.Collections.Generic.List<FusionData> ();
	}
	
	public void clearnData ()
	{
		// Clears in place, unlike initData, so lists already handed out by the Get methods become
		// empty too. It dereferences the lists, so it throws a NullReferenceException if initData
		// has not run.
		cardList.Clear ();
		expCardList.Clear ();
		sutraList.Clear ();
		propList.Clear ();
		fusionList.Clear ();
		
		magicPowerIncCount = 0;
		magicStoneIncCount = 0;
		
		expIcnCount = 0;
	}
	
	public void AddCard (System.Collections.Generic.List<Card> awardCardList)
	{
		// Null or empty input does nothing; cards are not merged, so the same card added twice
		// appears twice.
		if (awardCardList == null || awardCardList.Count <= 0) {
			return;
		}
		cardList.AddRange (awardCardList);
	}
	
	public void AddExpCard (System.Collections.Generic.List<ExpCardData> awardExpCardList)
	{
		if (awardExpCardList == null || awardExpCardList.Count <= 0) {
			return;
		}
		
		for (int i = 0; i < awardExpCardList.Count; i++) {
			ExpCardData awardExpData = awardExpCardList [i];
			// The flag starts true and is cleared when a stored entry has the same symbol; if it
			// is still true after the scan, the award is appended.
			bool hasSameAward = true;
			for (int n = 0; n < expCardList.Count; n++) {
				if (expCardList [n].symbol == awardExpData.symbol) {
					hasSameAward = false;
					// The stored entry's count is changed in place, so any list previously
					// returned by GetExpCardList sees the new total.
					expCardList [n].count += awardExpData.count;
					break;
				}
			}
			if (hasSameAward) {
				// The caller's object itself is stored, so later merges raise its count: adding
				// symbol 7 with count 2 and then symbol 7 with count 3 leaves one entry, the first
				// object, with count 5.
				expCardList.Add (awardExpData);
			}
		}
	}
	
	public void AddSutra (System.Collections.Generic.List<Sutra> awardSutraList)
	{
		// Entries are appended without merging, so repeated sutras stay as separate entries.
		sutraList.AddRange (awardSutraList);
	}
	
	public void AddProp (System.Collections.Generic.List<DropPropData> awardPropList)
	{
		if (awardPropList == null || awardPropList.Count <= 0) {
			return;
		}
		
		for (int i = 0; i < awardPropList.Count; i++) {
			DropPropData awardPropData = awardPropList [i];
			// This is the same merge by symbol as in AddExpCard: a match adds to the stored count,
			// otherwise the incoming object is stored.
			bool hasSameAward = true;
			for (int n = 0; n < propList.Count; n++) {
				if (propList [n].symbol == awardPropData.symbol) {
					hasSameAward = false;
					propList [n].count += awardPropData.count;
					break;
				}
			}
			if (hasSameAward) {
				propList.Add (awardPropData);
			}
		}
	}
	
	public void AddFusion (System.Collections.Generic.List<FusionData> awardFusionList)
	{
		if (awardFusionList == null || awardFusionList.Count <= 0) {
			return;
		}
		
		for (int i = 0; i < awardFusionList.Count; i++) {
			FusionData awardFusionData = awardFusionList [i];
			// This is the same merge by symbol as in AddExpCard, applied to fusion entries.
			bool hasSameAward = true;
			for (int n = 0; n < fusionList.Count; n++) {
				if (fusionList [n].symbol == awardFusionData.symbol) {
					hasSameAward = false;
					fusionList [n].count += awardFusionData.count;
					break;
				}
			}
			if (hasSameAward) {
				fusionList.Add (awardFusionData);
			}
		}
	}
	
	public void AddItem ()
	{
	
	}
	
	public void AddMagicPower (int magicPowerInc)
	{
		// These are plain int sums with no range check, so a negative increment lowers the total.
		magicPowerIncCount += magicPowerInc;
	}
	
	public void AddMagicStone (int magicStoneInc)
	{
		magicStoneIncCount += magicStoneInc;
	}
	
	public void AddExp (int expInc)
	{
		expIcnCount += expInc;
	}
	
	public System.Collections.Generic.List<Card> GetCardList ()
	{
		// Returns the live list, so changing it changes the collected rewards.
		return cardList;
	}
	
	public System.Collections.Generic.List<ExpCardData> GetExpCardList ()
	{
		return expCardList;
	}
	
	public System.Collections.Generic.List<Sutra> GetSutraList ()
	{
		return sutraList;
	}
	
	public System.Collections.Generic.List<DropPropData> GetPropList ()
	{
		return propList;
	}
	
	public System.Collections.Generic.List<FusionData> GetFusionList ()
	{
		return fusionList;
	}
	
	public int GetMagicPower ()
	{
		return magicPowerIncCount;
	}
	
	public int GetMagicStone ()
	{
		return magicStoneIncCount;
	}
	
	public int GetExpIcnCount ()
	{
		return expIcnCount;
	}
}
