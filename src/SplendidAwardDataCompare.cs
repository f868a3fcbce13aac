using System.Collections.Generic;

/// <summary>
/// Award tiers by ascending condition, then id.
/// </summary>
public class SplendidAwardDataCompare : IComparer<SplendidAwardData>
{
    public int Compare(SplendidAwardData m, SplendidAwardData n)
    {
        if (m.condition != n.condition)
        {
            return m.condition.CompareTo(n.condition);
        }
        return m.id.CompareTo(n.id);
    }
}
