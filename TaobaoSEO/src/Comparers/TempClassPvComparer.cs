/*
 * Orders TempClass items by their pv value read as an integer, largest first, so a list sorted
 * with this comparer comes out in descending pv order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Comparers
{
    class TempClassPvComparer : IComparer<userLib.TempClass>
    {
        #region IComparer 成员

        public int Compare(userLib.TempClass x, userLib.TempClass y)
        {
            // Example: pv values 30 and 5 return -1, so 30 sorts before 5; equal values return 0.
            if (Convert.ToInt32(x.pv) > Convert.ToInt32(y.pv))
                return -1;
            else if (Convert.ToInt32(x.pv) < Convert.ToInt32(y.pv))
                return 1;
            else
                return 0;
        }

        #endregion
    }
}
