using System.Collections.Generic;

namespace userLib
{
    /// <summary>
    /// A rank query: the keywords (gj) and how many result pages to search (sd).
    /// </summary>
    public class PVandGJ
    {
        public List<string> gj;
        public int sd;
    }
}
