/*
 * Orders Plot rows by sequence, lowest first, through IComparer<Plot>.
 */
using System.Collections.Generic;

public class PlotCompare : IComparer<Plot>
    {
        public PlotCompare()
        {
        }

        public int Compare(Plot s1, Plot s2)
        {
            if (s1.sequence == s2.sequence)
            {
                return 0;
            }
            // Equal values have already returned 0, so the >= here acts as >: 7 against 3 gives 1
            // and 3 against 7 gives -1.
            return s1.sequence >= s2.sequence ? 1 : -1;
        }
    }
