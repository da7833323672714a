/*
 * Orders item records by sales count, highest first, comparing SaleNum values as numbers rather
 * than as text.
 */
using System;

namespace Comparers
{
    internal class SaleNumDescendingComparer : System.Collections.Generic.IComparer<userLib.ItemInfo>
    {
        public int Compare(userLib.ItemInfo x, userLib.ItemInfo y)
        {
            // Returning 1 when x sells less puts x after y; for example, 5 against 12 gives 1.
            if (Convert.ToDouble(x.SaleNum) < Convert.ToDouble(y.SaleNum))
            {
                return 1;
            }
            if (Convert.ToDouble(x.SaleNum) > Convert.ToDouble(y.SaleNum))
            {
                return -1;
            }
            return 0;
        }
    }
}
