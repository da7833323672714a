namespace userLib
{
    /// <summary>
    /// A keyword of a word library (Bid = its bbkuid) and its preferred category (YXLM).
    /// </summary>
    public class ZtcItems
    {
        public string Bid { get; set; }
        public string KeyWords { get; set; }
        public string YXLM { get; set; }
    }
}
