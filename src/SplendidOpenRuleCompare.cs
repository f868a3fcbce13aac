using System.Collections.Generic;

/// <summary>
/// Activity types in ascending order (the order of the activity tabs).
/// </summary>
public class SplendidOpenRuleCompare : IComparer<SplendidOpenRuleData>
{
    public int Compare(SplendidOpenRuleData m, SplendidOpenRuleData n)
    {
        return m.type.CompareTo(n.type);
    }
}
