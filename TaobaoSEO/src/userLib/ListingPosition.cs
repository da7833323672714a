namespace userLib
{
    /// <summary>
    /// Listing check of one item: SXWZ listing position ("" when right), FTJ shop-window
    /// recommendation, SYSJ time left, YXQ validity.
    /// </summary>
    public class ListingPosition
    {
        public string SXWZ;
        public string bbName;
        public string bbID;
        public string FTJ;
        public string SYSJ;
        public string YXQ;
    }
}
