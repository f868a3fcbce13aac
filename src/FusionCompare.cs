using System.Collections.Generic;

/// <summary>
/// Fusions that can be fused now (ownCount reaches count) first, then rare ones, then higher
/// quality, then lower symbol.
/// </summary>
public class FusionCompare : IComparer<Fusion>
{
    public int Compare(Fusion m, Fusion n)
    {
        bool mCan = m.ownCount >= m.count;
        bool nCan = n.ownCount >= n.count;
        if (mCan != nCan)
        {
            return mCan ? -1 : 1;
        }
        if (m.isRare != n.isRare)
        {
            return m.isRare > n.isRare ? -1 : 1;
        }
        if (m.quality != n.quality)
        {
            return m.quality > n.quality ? -1 : 1;
        }
        return m.symbol.CompareTo(n.symbol);
    }
}
