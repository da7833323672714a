namespace userLib
{
    /// <summary>
    /// Limits of the same-category check: o2 the listing-time difference, o3 the sales difference.
    /// </summary>
    public class SearchThresholds
    {
        public int o2;
        public int o3;
    }
}
